/*
 * ModalCell that nests an array of child cells of any kind, so cells can contain further cells
 * recursively.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.CarReports.Cells
{
    public class CarReportModalCellDto : CarReportSectionCellDto
    {
        public CarReportModalCellDto() : base(CarReportCellType.ModalCell)
        {
        }

        [JsonProperty(PropertyName = "children")]
        public CarReportSectionCellDto[] Children { get; set; }
    }
}
