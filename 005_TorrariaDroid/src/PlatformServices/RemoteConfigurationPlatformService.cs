using System.Threading.Tasks;
using Torraria.Domain.Contracts;

namespace Torraria.Droid.PlatformServices
{
    /// <summary>
    /// Remote settings without Firebase: fetching and activating succeed with no remote values,
    /// so every read gives none (null for a settings class) and callers use their defaults.
    /// </summary>
    public class RemoteConfigurationPlatformService : IRemoteConfigurationPlatformService
    {
        public Task FetchAndActivateAsync() => Task.CompletedTask;

        public Task<TInput> GetAsync<TInput>() => Task.FromResult(default(TInput));

        public void ResetRemoteConfig()
        {
        }
    }
}
