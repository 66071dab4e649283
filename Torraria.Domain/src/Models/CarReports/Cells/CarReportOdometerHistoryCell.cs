/*
 * History cell built with the OdometerCell type through the base's unchecked constructor, adding
 * an integer reading.
 */
using Torraria.Dto.CarReports;

namespace Torraria.Domain.Models.CarReports.Cells
{
    public class CarReportOdometerHistoryCell : CarReportHistoryCell
    {
        public CarReportOdometerHistoryCell()
            : base(CarReportCellType.OdometerCell)
        {
        }

        public int OdometerReading { get; set; }
    }
}
