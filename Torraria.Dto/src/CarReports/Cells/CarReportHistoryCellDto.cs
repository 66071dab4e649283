/*
 * Dated history entry with text and a faulted flag. The parameterless constructor fixes the type
 * to HistoryCell, while the other constructor lets subclasses such as
 * CarReportOdometerHistoryCellDto pass their own type.
 */
using System;
using Newtonsoft.Json;

namespace Torraria.Dto.CarReports.Cells
{
    public class CarReportHistoryCellDto : CarReportSectionCellDto
    {
        public CarReportHistoryCellDto() : base(CarReportCellType.HistoryCell)
        {
        }

        public CarReportHistoryCellDto(CarReportCellType cellType) : base(cellType)
        {
        }

        [JsonProperty(PropertyName = "date")]
        public DateTime Date { get; set; }

        /// <summary>
        /// JsonIgnore keeps EndDate out of the JSON, so the value exists only in memory and is lost
        /// on a round trip.
        /// </summary>
        [JsonIgnore]
        public DateTime? EndDate { get; set; }

        [JsonProperty(PropertyName = "faulted")]
        public bool Faulted { get; set; }

        [JsonProperty(PropertyName = "text")]
        public string Text { get; set; }
    }
}
