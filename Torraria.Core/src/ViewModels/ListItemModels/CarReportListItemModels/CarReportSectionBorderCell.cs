/*
 * Wraps a plain domain section cell as a border cell; it adds no state and uses the base class's
 * Label as its display value.
 */
using Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels.Contracts;
using Torraria.Domain.Models.CarReports.Cells;

namespace Torraria.Core.ViewModels.ListItemModels.CarReportListItemModels
{
    class CarReportSectionBorderCell : CarReportSectionCell, ICarReportSectionBorderCell
    {
        public CarReportSectionBorderCell(Torraria.Domain.Models.CarReports.Cells.CarReportSectionCell carReportSectionCell) : base(carReportSectionCell)
        {
        }

        protected override string GetDefaultDisplayValue() => Label;
    }
}
