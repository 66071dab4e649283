/*
 * Report cell holding a yes, no or absent answer; the constructor fixes its type to BooleanCell.
 */
using Torraria.Dto.CarReports;

namespace Torraria.Domain.CarReports.Cells
{
    public class CarReportBooleanCell : CarReportSectionCell
    {
        public CarReportBooleanCell() : base(CarReportCellType.BooleanCell)
        {
        }

        public bool? Value { get; set; }
    }
}
