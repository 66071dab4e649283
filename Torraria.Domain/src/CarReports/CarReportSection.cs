/*
 * Describes one section of a car report as plain settable data: its place in the report, its
 * types, its titles, a preview cell and the list of cells it holds. It also carries the same
 * premium flags, analytics service, car and icons as each CarReportSectionCell, so a section and
 * its cells can be given the same context.
 */
using Torraria.Domain.Contracts;
using Torraria.Domain.CarReports.Cells;
using System.Collections.Generic;
using Torraria.Domain.Models.CarReports;
using Torraria.Dto;
using Torraria.Dto.CarReports;

namespace Torraria.Domain.CarReports
{
    public class CarReportSection
    {
        public int PositionInReport { get; set; }

        public CarReportSectionType SectionType { get; set; }

        public ReportSectionType ReportSectionType { get; set; }

        public string Title { get; set; }

        public string SubTitle { get; set; }

        public string PreviewSubTitle { get; set; }

        public CarReportSectionCell PreviewCell { get; set; }

        /// <summary>
        /// No constructor creates this list, so it stays null until a caller assigns one.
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
