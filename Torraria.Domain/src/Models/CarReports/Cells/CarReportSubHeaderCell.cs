/*
 * Data-less cell constructed with the SubHeaderCell type, relying only on inherited members.
 */
using Torraria.Dto.CarReports;

namespace Torraria.Domain.Models.CarReports.Cells
{
    public class CarReportSubHeaderCell : CarReportSectionCell
    {
        public CarReportSubHeaderCell()
            : base(CarReportCellType.SubHeaderCell)
        {
        }
    }
}
