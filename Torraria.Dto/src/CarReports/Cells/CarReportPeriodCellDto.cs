/*
 * PeriodCell with a required start and an optional end. An unset Start serializes as
 * DateTime.MinValue, and a null End serializes as null.
 */
using System;
using Newtonsoft.Json;

namespace Torraria.Dto.CarReports.Cells
{
    public class CarReportPeriodCellDto : CarReportSectionCellDto
    {
        public CarReportPeriodCellDto() : base(CarReportCellType.PeriodCell)
        {
        }
        
        [JsonProperty(PropertyName = "start")]
        public DateTime Start { get; set; }
        
        [JsonProperty(PropertyName = "end")]
        public DateTime? End { get; set; }
    }
}
