/*
 * Cell that groups child cells into named collections and adds a MultipleTextValuesCell in
 * SelectorCell. Each dictionary key maps to a sequence of base-type cells, so any kind of cell can
 * appear in a collection.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Torraria.Dto.CarReports.Cells
{
    public class CarReportNamedCellCollectionsCellDto : CarReportSectionCellDto
    {
        public CarReportNamedCellCollectionsCellDto() : base(CarReportCellType.NamedCellCollectionsCell)
        {
        }

        [JsonProperty(PropertyName = "selector_cell")]
        public CarReportMultipleTextValuesCellDto SelectorCell { get; set; }

        [JsonProperty(PropertyName = "named_cells")]
        public IDictionary<string, IEnumerable<CarReportSectionCellDto>> NamedCellCollection { get; set; }
    }
}
