/*
 * Fetches and activates remote configuration, reads it as a chosen type, and resets it.
 */
using System.Threading.Tasks;

namespace Torraria.Domain.Contracts
{
    public interface IRemoteConfigurationPlatformService
    {
        Task FetchAndActivateAsync();
        Task<TInput> GetAsync<TInput>();
        void ResetRemoteConfig();
    }
}
