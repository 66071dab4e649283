/*
 * Abstract base for every report cell. Its only constructor takes the cell type, so each subclass
 * must supply one. The remaining members are shared display data: icons, label, description, an
 * info-icon flag, premium flags and a data type. Each cell also holds references to the car and an
 * analytics service, as sections do.
 */
using Torraria.Dto;
using Torraria.Dto.CarReports;
using Torraria.Domain.Contracts;

namespace Torraria.Domain.Models.CarReports.Cells
{
    public abstract class CarReportSectionCell
    {
        public CarReportSectionCell(CarReportCellType carReportCellType)
        {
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
