/*
 * Keeps one car report per license plate in the shared cache and remembers which report sections
 * the user has expanded, stored in preferences as a comma-separated string. Every plate-based
 * lookup, check and removal builds its key through GetCarReportCacheKey, so all of them agree on
 * the key for a plate. The expanded-sections value is read and rewritten whole on each toggle, and
 * reading it falls back to just the Report section when nothing usable is stored.
 */
using System.Collections.Generic;
using System.Linq;
using Torraria.Domain.Contracts;
using Torraria.Domain.Extensions;
using Torraria.Dto.CarReports;
using Torraria.Services.Caching.Contracts;
using Torraria.Services.Extensions;
using Torraria.Settings;

namespace Torraria.Services.Caching
{
    public class CarReportCache : ICarReportCache
    {
        private readonly ICache _cache;
        private readonly IPreferencesCache _preferencesCache;

        public CarReportCache(ICache cache, IPreferencesCache preferencesCache)
        {
            _cache = cache;
            _preferencesCache = preferencesCache;
        }

        /// <summary>
        /// Clears every cached key whose text contains the car report key in one pass, and
        /// listeners are told about each removed key.
        /// </summary>
        public void RemoveAllCarReportCaching() => _cache.RemoveAllContaining(Config.CarReportCacheKey);

        public void RemoveCarReportCache(string licensePlateNumber)
        {
            var key = GetCarReportCacheKey(licensePlateNumber);

            // An empty plate yields an empty key, so nothing is removed.
            if (string.IsNullOrEmpty(key))
            {
                return;
            }

            _cache.Remove(key);
        }

        public bool CarReportIsCached(string licensePlateNumber)
        {
            var key = GetCarReportCacheKey(licensePlateNumber);

            if (string.IsNullOrEmpty(key))
            {
                return false;
            }

            // True only when the entry exists and has not expired; a stored but expired report
            // counts as not cached.
            return _cache.IsValidCache(key);
        }

        public string GetCarReportCacheKey(string licensePlateNumber)
        {
            if (string.IsNullOrEmpty(licensePlateNumber))
            {
                return string.Empty;
            }

            // The plate goes through AsDefaultLicensePlateNumber before formatting, so two
            // spellings of a plate share an entry only if that extension turns them into the same
            // text.
            return string.Format(Config.CarReportLicensePlateFormatCacheKey, licensePlateNumber.AsDefaultLicensePlateNumber());
        }

        /// <summary>
        /// Only the value half of TryGet is returned, so a missing entry, or one that fails to
        /// deserialize (which TryGet also empties), comes back as null.
        /// </summary>
        public CarReportDto GetCarReportCache(string licensePlateNumber) => _cache.TryGet<CarReportDto>(GetCarReportCacheKey(licensePlateNumber)).Item2;

        public void SetCarReportSectionExpandend(ReportSectionType reportSectionType, bool expanded)
        {
            // Blank items are dropped, so a stored "Report," reads as just Report; the list is
            // null only when no preference is stored.
            var sections = _preferencesCache.Get(Config.CarReportExpandedSectionsCacheKey)?.AsCommaSeparatedList()?.Where(x => !string.IsNullOrEmpty(x))?.ToList();

            if (sections == null)
            {
                sections = new List<string>() { ReportSectionType.Report.ToString() };

                // With nothing stored, Report counts as expanded by default, and a collapse
                // request returns without saving anything.
                if (!expanded)
                {
                    return;
                }
            }

            var valueToUpdate = reportSectionType.ToString();

            // Each change is applied only if it alters the list, which keeps names unique; for
            // example, stored "Report" plus expanding Costs saves "Report,Costs".
            if (sections.Contains(reportSectionType.ToString()) && !expanded)
            {
                sections.Remove(valueToUpdate);
            }

            if (!sections.Contains(valueToUpdate) && expanded)
            {
                sections.Add(valueToUpdate);
            }

            _preferencesCache.Insert(Config.CarReportExpandedSectionsCacheKey, sections.AsCommaSeparatedString(), true);
        }

        public List<ReportSectionType> GetCarReportExpandedSections()
        {
            var sections = _preferencesCache.Get(Config.CarReportExpandedSectionsCacheKey)?.AsCommaSeparatedList()?.Where(x => !string.IsNullOrEmpty(x))?.ToList();

            if (sections == null || !sections.Any())
            {
                // An empty or missing preference means only the Report section starts expanded.
                return new List<ReportSectionType> { ReportSectionType.Report };
            }

            var sectionList = new List<ReportSectionType>();

            foreach (var section in sections)
            {
                System.Enum.TryParse(section, out ReportSectionType reportSectionType);
                sectionList.Add(reportSectionType);
            }

            return sectionList;
        }
    }
}
