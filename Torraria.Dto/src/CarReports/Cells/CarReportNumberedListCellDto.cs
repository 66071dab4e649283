using System.Collections.Generic;
using Newtonsoft.Json;

namespace Torraria.Dto.CarReports.Cells
{
    /// <summary>
    /// A cell holding a numbered list, keyed by position number.
    /// </summary>
    public class CarReportNumberedListCellDto : CarReportSectionCellDto
    {
        public CarReportNumberedListCellDto() : base(CarReportCellType.CarReportNumberedListCell)
        {
        }

        [JsonProperty(PropertyName = "values")]
        public IDictionary<int, string> Values { get; set; }
    }
}
