/*
 * Data-less cell constructed with the SimpleBorder type.
 */
using Torraria.Dto.CarReports;

namespace Torraria.Domain.Models.CarReports.Cells
{
    public class CarReportBorderCell : CarReportSectionCell
    {
        public CarReportBorderCell()
            : base(CarReportCellType.SimpleBorder)
        {
        }
    }
}
