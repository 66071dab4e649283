using System.Threading.Tasks;
using Firebase.RemoteConfig;
using Newtonsoft.Json;
using Torraria.Domain.Contracts;

namespace Torraria.Droid.PlatformServices
{
    /// <summary>
    /// Remote settings from Firebase Remote Config: each settings class is one remote value, named
    /// as the class, holding its JSON. A class with no value reads as none (null), so callers use
    /// their defaults.
    /// </summary>
    public class RemoteConfigurationPlatformService : IRemoteConfigurationPlatformService
    {
        public Task FetchAndActivateAsync() => FirebaseRemoteConfig.Instance.FetchAndActivateAsync();

        public Task<TInput> GetAsync<TInput>()
        {
            var json = FirebaseRemoteConfig.Instance.GetString(typeof(TInput).Name);
            return Task.FromResult(string.IsNullOrWhiteSpace(json) ? default : JsonConvert.DeserializeObject<TInput>(json));
        }

        public void ResetRemoteConfig()
        {
            FirebaseRemoteConfig.Instance.Reset();
        }
    }
}
