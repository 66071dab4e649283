/*
 * Contract for caching car reports by license plate and for recording which report sections are
 * expanded.
 */
using Torraria.Dto.CarReports;
using System.Collections.Generic;

namespace Torraria.Services.Caching.Contracts
{
    public interface ICarReportCache
    {
        void RemoveAllCarReportCaching();

        void RemoveCarReportCache(string licensePlateNumber);

        bool CarReportIsCached(string licensePlatenumber);

        string GetCarReportCacheKey(string licensePlateNumber);

        CarReportDto GetCarReportCache(string licensePlateNumber);

        /// <summary>
        /// Takes no plate, so the expanded state is kept per section type, not per report.
        /// </summary>
        void SetCarReportSectionExpandend(ReportSectionType reportSectionType,
                                          bool expanded);

        /// <summary>
        /// Read counterpart of SetCarReportSectionExpandend.
        /// </summary>
        List<ReportSectionType> GetCarReportExpandedSections();
    }
}
