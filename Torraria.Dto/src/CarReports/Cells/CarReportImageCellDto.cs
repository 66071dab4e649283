/*
 * Image cell whose constructor allows ImageCell, ThumbImageAndTextCell or TextImageCell and throws
 * NotSupportedException for any other type.
 */
using System;
using Newtonsoft.Json;

namespace Torraria.Dto.CarReports.Cells
{
    public class CarReportImageCellDto : CarReportSectionCellDto
    {
        public CarReportImageCellDto(CarReportCellType carReportCellType) : base(carReportCellType)
        {
            if (carReportCellType != CarReportCellType.ImageCell && carReportCellType != CarReportCellType.ThumbImageAndTextCell && carReportCellType != CarReportCellType.TextImageCell)
                throw new NotSupportedException($"A `{nameof(CarReportImageCellDto)}` only supports the types `{CarReportCellType.ImageCell}`, `{CarReportCellType.ThumbImageAndTextCell}` or `{CarReportCellType.TextImageCell}`.");
        }
        
        /// <summary>
        /// The JSON key is Image with a capital I, unlike the snake_case keys used elsewhere, so
        /// clients must read it with exactly that spelling.
        /// </summary>
        [JsonProperty(PropertyName = "Image")]
        public string Image { get; set; }
    }
}
