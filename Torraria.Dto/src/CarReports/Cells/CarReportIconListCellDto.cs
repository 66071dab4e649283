/*
 * Cell fixed to IconListCell that carries an array of TorrariaIcon values under the icons key.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.CarReports.Cells
{
    public class CarReportIconListCellDto : CarReportSectionCellDto
    {
        public CarReportIconListCellDto() : base(CarReportCellType.IconListCell)
        {
        }

        [JsonProperty(PropertyName = "icons")]
        public TorrariaIcon[] Icons { get; set; }
    }
}
