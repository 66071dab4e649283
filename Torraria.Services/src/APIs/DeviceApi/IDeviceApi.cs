/*
 * Declares one Refit POST that registers a device from a DeviceInfoDto body and returns the
 * registration response.
 */
using System.Threading.Tasks;
using Torraria.Dto.DeviceRegistration;
using Refit;

namespace Torraria.Services.APIs.DeviceApi
{
    public interface IDeviceApi : IApi
    {
        [Post("/device/register")]
        Task<DeviceRegistrationResponseDto> RegisterDevice([AliasAs("functionKey")] string registerDeviceFunctionKey, [Body] DeviceInfoDto deviceInfoDto);
    }
}
