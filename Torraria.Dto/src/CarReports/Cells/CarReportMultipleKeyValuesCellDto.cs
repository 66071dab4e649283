/*
 * MultipleKeyValuesCell that holds string pairs. The IDictionary type keeps each key unique, and
 * Newtonsoft creates a Dictionary for it when deserializing.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Torraria.Dto.CarReports.Cells
{
    public class CarReportMultipleKeyValuesCellDto : CarReportSectionCellDto
    {
        public CarReportMultipleKeyValuesCellDto() : base(CarReportCellType.MultipleKeyValuesCell)
        {
        }

        [JsonProperty(PropertyName = "values")]
        public IDictionary<string, string> Values { get; set; }
    }
}
