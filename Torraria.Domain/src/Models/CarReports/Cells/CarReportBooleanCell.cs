/*
 * Cell constructed with the BooleanCell type, holding a nullable flag so that unknown differs from
 * false.
 */
using Torraria.Dto.CarReports;

namespace Torraria.Domain.Models.CarReports.Cells
{
    public class CarReportBooleanCell : CarReportSectionCell
    {
        public CarReportBooleanCell()
            : base(CarReportCellType.BooleanCell)
        {
        }

        public bool? Value { get; set; }
    }
}
