/*
 * Abstract base of every report cell: the constructor records the cell type, and the other
 * properties carry display text, icons, premium flags, a data type, and the analytics service and
 * car that the section also holds.
 */
using Torraria.Domain.Contracts;
using Torraria.Dto;
using Torraria.Dto.CarReports;
using Torraria.Domain.Models.CarReports;

namespace Torraria.Domain.CarReports.Cells
{
    public abstract class CarReportSectionCell
    {
        public CarReportSectionCell(CarReportCellType carReportCellType)
        {
            // CarReportCellType has a public setter, so the value given here can still be replaced
            // later.
            CarReportCellType = carReportCellType;
        }

        public TorrariaIcon LeadingIcon { get; set; }

        public TorrariaIcon TrailingIcon { get; set; }

        public string Label { get; set; }

        public bool IsPremiumContent { get; set; }

        public bool IsInPremiumReport { get; set; }

        public CarReportCellType CarReportCellType { get; set; }

        public string Description { get; set; }

        public bool ShowInfoIcon { get; set; }

        public ReportDataType ReportDataType { get; set; }

        public IAnalyticsService AnalyticsService { get; set; }

        public Car Car { get; set; }
    }
}
