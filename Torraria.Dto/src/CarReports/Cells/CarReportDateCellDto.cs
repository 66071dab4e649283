/*
 * Report cell of type DateCell carrying one nullable date; null means no date was given.
 */
using Newtonsoft.Json;
using System;

namespace Torraria.Dto.CarReports.Cells
{
    public class CarReportDateCellDto : CarReportSectionCellDto
    {
        public CarReportDateCellDto() : base(CarReportCellType.DateCell) { }

        [JsonProperty("date")]
        public DateTime? Date { get; set; }
    }
}
