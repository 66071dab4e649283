/*
 * MultipleTextValuesCell that carries a plain string array; CarReportNamedCellCollectionsCellDto
 * uses one of these as its SelectorCell.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.CarReports.Cells
{
    public class CarReportMultipleTextValuesCellDto : CarReportSectionCellDto
    {
        public CarReportMultipleTextValuesCellDto() : base(CarReportCellType.MultipleTextValuesCell)
        {
        }

        [JsonProperty(PropertyName = "values")]
        public string[] Values { get; set; }
    }
}
