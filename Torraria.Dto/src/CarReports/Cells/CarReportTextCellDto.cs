/*
 * Text cell whose JsonConstructor admits EnergyLabelCell, MultilineCell or TextCell and throws
 * NotSupportedException for any other type. The text itself is one string under the text key.
 */
using System;
using Newtonsoft.Json;

namespace Torraria.Dto.CarReports.Cells
{
    public class CarReportTextCellDto : CarReportSectionCellDto
    {
        [JsonConstructor]
        public CarReportTextCellDto(CarReportCellType carReportCellType) : base(carReportCellType)
        {
            if (carReportCellType != CarReportCellType.EnergyLabelCell && carReportCellType != CarReportCellType.MultilineCell && carReportCellType != CarReportCellType.TextCell)
                throw new NotSupportedException($"A `{nameof(CarReportTextCellDto)}` only supports the types `{CarReportCellType.EnergyLabelCell}`, `{CarReportCellType.MultilineCell}` or `{CarReportCellType.TextCell}`.");
        }

        [JsonProperty(PropertyName = "text")]
        public string Text { get; set; }
    }
}
