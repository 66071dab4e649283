/*
 * Keeps a running positive-experience score in the preferences cache under one config key, and
 * each change reads the stored value, adds or subtracts, and writes it back.
 */
using Torraria.Core.Services.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Settings;

namespace Torraria.Core.Services
{
    public class AppExperienceService : IAppExperienceService
    {
        readonly IPreferencesCache _preferencesCache;

        public AppExperienceService(IPreferencesCache preferencesCache)
        {
            _preferencesCache = preferencesCache;
        }

        public void IncreasePositiveExperience(int amount)
        {
            // For example, a stored 3 with amount 2 writes 5; no bound is applied, so decreases
            // can take the score below zero.
            var experienceCount = GetPositiveExperienceCount() + amount;
            _preferencesCache.Insert(Config.PositiveExperienceCountCacheKey, experienceCount);
        }

        public void DecreasePositiveExperience(int amount)
        {
            var experienceCount = GetPositiveExperienceCount() - amount;
            _preferencesCache.Insert(Config.PositiveExperienceCountCacheKey, experienceCount);
        }

        public int GetPositiveExperienceCount()
        {
            return _preferencesCache.GetInt(Config.PositiveExperienceCountCacheKey);
        }
    }
}
