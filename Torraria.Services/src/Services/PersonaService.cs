/*
 * Stores and reports the user's persona. The id lives in the preferences cache under
 * "PersonaIdCacheKey", and titles and descriptions are looked up through localization keys built
 * from it. A remote setting decides whether users without a persona should be asked for one.
 * Setting a persona also updates the analytics user property and clears cached car reports.
 */
using Torraria.Domain.Configurations;
using Torraria.Domain.Contracts;
using Torraria.Domain.EventTracking.UserProperties;
using Torraria.Services.Caching.Contracts;
using Torraria.Services.Services.Contracts;
using System.Threading.Tasks;

namespace Torraria.Services.Services
{
    public class PersonaService : IPersonaService
    {
        private readonly IAnalyticsService _analyticsService;
        private readonly ICarReportCache _carReportCache;
        private readonly ILocalizationService _localizationService;
        private readonly IPreferencesCache _preferencesCache;
        private readonly IRemoteConfigurationService _remoteConfigurationService;

        public PersonaService(IPreferencesCache preferencesCache, ILocalizationService localizationService, IAnalyticsService analyticsService, IRemoteConfigurationService remoteConfigurationService, ICarReportCache carReportCache)
        {
            _preferencesCache = preferencesCache;
            _localizationService = localizationService;
            _analyticsService = analyticsService;
            _remoteConfigurationService = remoteConfigurationService;
            _carReportCache = carReportCache;
        }

        /// <summary>
        /// A missing or empty stored id yields "other", so callers always get a non-empty id.
        /// </summary>
        public string GetUsersPersonaId()
        {
            var cachedPersonaId = _preferencesCache.Get("PersonaIdCacheKey");

            if (!string.IsNullOrEmpty(cachedPersonaId))
            {
                return cachedPersonaId;
            }

            return "other";
        }

        public string GetUsersPersonaTitleTranslation()
        {
            return GetUsersPersonaTitleTranslation(GetUsersPersonaId());
        }

        public string GetUsersPersonaTitleTranslation(string personaId)
        {
            // For persona "other" the key is "PersonaTitle:other", looked up in the AppResources
            // resource set.
            return _localizationService.Translate($"PersonaTitle:{personaId}", "AppResources");
        }

        public string GetUsersPersonaDescriptionTranslation(string personaId)
        {
            return _localizationService.Translate($"PersonaDescription:{personaId}", "AppResources");
        }

        /// <summary>
        /// Uses the same null-or-empty test as GetUsersPersonaId, so an empty stored id counts as
        /// unset here as well.
        /// </summary>
        public bool HasSetPersona()
        {
            var cachedPersonaId = _preferencesCache.Get("PersonaIdCacheKey");

            return !string.IsNullOrEmpty(cachedPersonaId);
        }

        public void SetUserPersonaId(string personaId)
        {
            _preferencesCache.Insert("PersonaIdCacheKey", personaId, true);
            _analyticsService.SetUserProperty(new PersonaIdUserProperty(personaId));

            //Delete all car report caching to make sure validations happen based upon the new persona
            _carReportCache.RemoveAllCarReportCaching();
        }

        public async Task<bool> PersonaTrackingEnabled()
        {
            var remoteConfig = await _remoteConfigurationService.GetAsync<PersonaTrackingConfig>()
                .ConfigureAwait(false);
            // A missing config yields false, so tracking stays off until the remote setting
            // enables it.
            return remoteConfig?.EnableTracking ?? false;
        }

        /// <summary>
        /// Returns true only when no persona is stored and tracking is enabled; once a persona
        /// exists, the remote config is not fetched at all.
        /// </summary>
        public async Task<bool> ShouldRequestPersona()
        {
            var hasNoPersonaIdSet = !HasSetPersona();

            if (hasNoPersonaIdSet)
            {
                hasNoPersonaIdSet = await PersonaTrackingEnabled().ConfigureAwait(false);
            }

            return hasNoPersonaIdSet;
        }

        /// <summary>
        /// Works like the title overload: it resolves the stored id, or "other", before
        /// translating.
        /// </summary>
        public string GetUsersPersonaDescriptionTranslation()
        {
            return GetUsersPersonaDescriptionTranslation(GetUsersPersonaId());
        }
    }
}
