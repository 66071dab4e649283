/*
 * Refit contract that registers a device.
 */
using System.Threading.Tasks;
using Torraria.Dto.DeviceRegistration;
using Polly;
using Refit;

namespace Torraria.Services.APIs.DeviceApi
{
    public interface IDeviceApi
    {
        /// <summary>
        /// Posts DeviceInfoDto as the body and deserializes a DeviceRegistrationResponseDto; a
        /// non-success status throws.
        /// </summary>
        [Post("/RegisterDevice")]
        Task<DeviceRegistrationResponseDto> RegisterDevice([AliasAs("code")] string registerDeviceFunctionKey, 
                                                           [Body] DeviceInfoDto deviceInfoDto);
    }
}
