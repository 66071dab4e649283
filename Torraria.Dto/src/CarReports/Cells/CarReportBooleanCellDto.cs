/*
 * Report cell whose nullable Value keeps null, for absent or unknown, apart from false.
 */
using Torraria.Dto.Orders;
using Newtonsoft.Json;

namespace Torraria.Dto.CarReports.Cells
{
    public class CarReportBooleanCellDto : CarReportSectionCellDto
    {
        public CarReportBooleanCellDto() : base(CarReportCellType.BooleanCell) { }

        [JsonProperty("value")]
        public bool? Value { get; set; }
    }
}
