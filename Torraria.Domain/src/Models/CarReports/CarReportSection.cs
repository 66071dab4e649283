/*
 * Base section of a car report, subclassed for advert and banner sections. It holds a position,
 * two type values, title texts, an optional preview cell and the list of cells. It also carries
 * premium flags, leading and trailing icons, and references to the car and an analytics service,
 * which report cells also carry.
 */
using System.Collections.Generic;
using Torraria.Dto;
using Torraria.Dto.CarReports;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models.CarReports.Cells;

namespace Torraria.Domain.Models.CarReports
{
    public class CarReportSection
    {
        public int PositionInReport { get; set; }
        /// <summary>
        /// Two separate type values, a CarReportSectionType and a ReportSectionType, which are set
        /// independently of each other.
        /// </summary>
        public CarReportSectionType SectionType { get; set; }
        public ReportSectionType ReportSectionType { get; set; }
        public string Title { get; set; }
        public string SubTitle { get; set; }
        public string PreviewSubTitle { get; set; }
        public CarReportSectionCell PreviewCell { get; set; }
        /// <summary>
        /// Has no initializer, so a new section's cell list is null until assigned.
        /// </summary>
        public IList<CarReportSectionCell> CarReportCells { get; set; }
        public bool IsPremiumContent { get; set; }
        public bool IsInPremiumReport { get; set; }
        public bool DisableTorrariaPlusPromotion { get; set; }
        public IAnalyticsService AnalyticsService { get; set; }
        public Car Car { get; set; }
        public TorrariaIcon LeadingIcon { get; set; }
        public TorrariaIcon TrailingIcon { get; set; }
    }
}
