/*
 * Keeps the app's UI language in the preferences cache and applies it to the AppResources culture.
 * Each language it applies is also reported to analytics as a user property. At startup,
 * SetCurrentLanguage restores the cached choice; if none is cached, it derives a language from the
 * device's preferred languages and caches it. SetNewLanguage switches to a language the user
 * picks, and Translate reads strings from one of two resource sets under the current culture.
 */
using Torraria.Core.Localization;
using Torraria.Core.Localization.Translations;
using Torraria.Core.ViewModels.MarketValuation.Localization;
using Torraria.Domain.Contracts;
using Torraria.Domain.EventTracking.UserProperties;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Torraria.Core.Services
{
    internal class LocalizationService : ILocalizationService
    {
        private readonly ILocale _locale;
        private readonly IPreferencesCache _preferencesCache;
        private readonly IUserDataService _userDataService;
        private readonly IAnalyticsService _analyticsService;

        public LocalizationService(
            ILocale locale,
            IPreferencesCache preferencesCache,
            IUserDataService userDataService,
            IAnalyticsService analyticsService
        )
        {
            _locale = locale;
            _preferencesCache = preferencesCache;
            _userDataService = userDataService;
            _analyticsService = analyticsService;
        }

        public string GetCurrentLanguage()
        {
            return _preferencesCache.Get(Config.CurrentLanguageCacheKey);
        }

        /// <summary>
        /// An empty or missing cached value counts as no choice, so the device languages are
        /// consulted. A cached value is applied as it stands, without checking it against
        /// AcceptedLanguages.
        /// </summary>
        public void SetCurrentLanguage()
        {
            var language = GetCurrentLanguage();
            if (string.IsNullOrEmpty(language))
            {
                SetDeviceLanguageAsCurrentCulture();
            }
            else
            {
                SetAppCulture(language);
            }
        }

        /// <summary>
        /// Walks the device's preferred languages in order and keeps the first one that maps to an
        /// accepted language; once a match is set, later entries are iterated but ignored. An exact
        /// match wins for that entry. Otherwise the two-letter prefix is matched against the
        /// accepted list: if it held "nl-NL", a device value of "nl-BE" gives "nl" and selects
        /// "nl-NL". A prefix with no match leaves the value null, so the next preference gets its
        /// turn.
        /// </summary>
        private string SetDeviceLanguageAsCurrentCulture()
        {
            var preferredLanguages = _locale.GetPreferredLanguages();
            var currentLanguage = string.Empty;
            foreach (var language in preferredLanguages)
            {
                if (string.IsNullOrEmpty(currentLanguage))
                {
                    // string.Equals is ordinal and case-sensitive, so "en-us" does not equal
                    // "en-US" and falls through to the prefix match.
                    if (Config.AcceptedLanguages.Any(al => string.Equals(al, language)))
                    {
                        currentLanguage = language;
                    }
                    else
                    {
                        // Filter the relevant language code
                        var formattedpreferredLanguage = language.Substring(0, 2);
                        // Get the first entry in the accepted languages that matches our language
                        currentLanguage = Config.AcceptedLanguages.FirstOrDefault(al => al.StartsWith(formattedpreferredLanguage, StringComparison.Ordinal));
                    }
                }
            }

            // Reached when the preference list is empty or no entry matched.
            if (string.IsNullOrEmpty(currentLanguage))
            {
                currentLanguage = Config.DefaultLanguage;
            }

            // Caching the result makes the next SetCurrentLanguage take the cached branch and skip
            // this detection.
            _preferencesCache.Insert(Config.CurrentLanguageCacheKey, currentLanguage);
            SetAppCulture(currentLanguage);
            return currentLanguage;
        }

        /// <summary>
        /// Languages that are not accepted are ignored. The culture is switched before user data is
        /// refetched, so the refreshed data is fetched under the new language. The cache is then
        /// written again, this time notifying the listeners.
        /// </summary>
        public async Task SetNewLanguage(string language)
        {
            if (Config.AcceptedLanguages.Any(al => al == language))
            {
                SetAppCulture(language);
                _preferencesCache.Insert(Config.CurrentLanguageCacheKey, language, updateListeners: false);
                await _userDataService.RefreshAllUserData();
                _preferencesCache.Insert(Config.CurrentLanguageCacheKey, language);
            }
        }

        /// <summary>
        /// Every path that applies a language, whether restored, detected or newly chosen, goes
        /// through here and so is reported to analytics.
        /// </summary>
        private void SetAppCulture(string language)
        {
            AppResources.Culture = new System.Globalization.CultureInfo(language);
            _analyticsService.SetUserProperty(new PreferredLanguageUserProperty(language));
        }

        public string Translate(string key, string resourcesName = nameof(AppResources))
        {
            // Only an exact match on the MarketValuationResources name selects that set; any other
            // value, including the default, reads AppResources. Both sets are read under
            // AppResources.Culture, so market valuation strings follow the same language.
            var resourceManager = resourcesName == nameof(MarketValuationResources) ? MarketValuationResources.ResourceManager : AppResources.ResourceManager;
            return resourceManager.GetString(key, AppResources.Culture);
        }
    }
}
