using System.Collections.Generic;

// ReSharper disable once CheckNamespace
namespace Torraria.Core.Localization
{
    /// <summary>
    /// Supplies the device's preferred languages, in order of preference.
    /// </summary>
    public interface ILocale
    {
        IEnumerable<string> GetPreferredLanguages();
    }
}
