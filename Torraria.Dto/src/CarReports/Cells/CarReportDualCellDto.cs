/*
 * Cell that holds two child cells, first and second, both typed as the abstract base so each can
 * be any kind of cell. The constructor accepts only Dual or DualMultiLineCell and throws
 * NotSupportedException for any other type, whether the cell is built in code or through the
 * JsonConstructor.
 */
using System;
using Newtonsoft.Json;

namespace Torraria.Dto.CarReports.Cells
{
    public class CarReportDualCellDto : CarReportSectionCellDto
    {
        [JsonConstructor]
        public CarReportDualCellDto(CarReportCellType carReportCellType) : base(carReportCellType)
        {
            if (carReportCellType != CarReportCellType.Dual && carReportCellType != CarReportCellType.DualMultiLineCell)
                throw new NotSupportedException($"A `{nameof(CarReportDualCellDto)}` only supports the types `{CarReportCellType.Dual}` or `{CarReportCellType.DualMultiLineCell}`.");
        }

        [JsonProperty(PropertyName = "first_cell")]
        public CarReportSectionCellDto FirstCell { get; set; }

        [JsonProperty(PropertyName = "second_cell")]
        public CarReportSectionCellDto SecondCell { get; set; }
    }
}
