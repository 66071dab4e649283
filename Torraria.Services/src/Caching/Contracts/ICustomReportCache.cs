/*
 * Contract for caching custom report configurations and the default custom report title.
 */
using Torraria.Domain.Models.CustomReportConfigurations;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torraria.Services.Caching.Contracts
{
    public interface ICustomReportCache
    {
        /// <summary>
        /// The cache keys for the report list and the default title are readable properties of the
        /// contract.
        /// </summary>
        string CustomReportsCacheKey { get; }

        string DefaultCustomReportTitleCacheKey { get; }

        void AddCustomReport(CustomReport customReport);

        void RemoveDefaultCustomReportTitle();

        string GetDefaultCustomReportTitle();

        void SetDefaultCustomReportTitle(string title);

        /// <summary>
        /// Both refresh and failSilently default to false, so a plain call passes false for each.
        /// </summary>
        Task<IList<CustomReport>> GetCustomReports(bool refresh = false,
                                                   bool failSilently = false);

        /// <summary>
        /// Returns a bool to report the outcome instead of returning the report.
        /// </summary>
        Task<bool> UpdateCustomReport(CustomReport customReport);
    }
}
