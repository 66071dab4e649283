using System.Collections.Generic;
using System.Globalization;
using Torraria.Core.Localization;

namespace Torraria.Droid.PlatformServices
{
    /// <summary>
    /// The device's language as a tag such as "nl-NL"; a device set to no particular language
    /// (the invariant culture) gives none.
    /// </summary>
    public class LocaleService : ILocale
    {
        public IEnumerable<string> GetPreferredLanguages()
        {
            var language = CultureInfo.CurrentUICulture.Name;
            return string.IsNullOrEmpty(language) ? new string[0] : new[] { language };
        }
    }
}
