/*
 * Declares remote configuration: fetching and activating values, reading them as a typed object,
 * and resetting.
 */
using System.Threading.Tasks;

namespace Torraria.Services.Features.RemoteConfiguration.Service
{
    public interface IRemoteConfigurationService
    {
        Task FetchAndActivateAsync();
        Task<TInput> GetAsync<TInput>();
        Task ResetAndActivateRemoteConfig();
    }
}
