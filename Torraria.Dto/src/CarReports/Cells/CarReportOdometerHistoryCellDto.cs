/*
 * Odometer history entry whose constructor fixes the type to OdometerHistory and sets the leading
 * icon to Odometer. A later assignment to LeadingIcon can still replace that icon.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.CarReports.Cells
{
    public class CarReportOdometerHistoryCellDto : CarReportHistoryCellDto
    {
        public CarReportOdometerHistoryCellDto() : base(CarReportCellType.OdometerHistory)
        {
            LeadingIcon = TorrariaIcon.Odometer;
        }

        [JsonProperty(PropertyName = "odometer_reading")]
        public int OdometerReading { get; set; }
    }
}
