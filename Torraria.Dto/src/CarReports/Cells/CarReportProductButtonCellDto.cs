/*
 * Button cell tied to a product code, carrying both fixed button text and a text pattern. Its
 * JsonConstructor accepts ProductButtonCell, ProductButtonWithLabelCell or ProductButtonGreenCell
 * and throws NotSupportedException for any other type.
 */
using System;
using Newtonsoft.Json;

namespace Torraria.Dto.CarReports.Cells
{
    public class CarReportProductButtonCellDto : CarReportSectionCellDto
    {
        [JsonConstructor]
        public CarReportProductButtonCellDto(CarReportCellType carReportCellType) : base(carReportCellType)
        {
            if (carReportCellType != CarReportCellType.ProductButtonCell && carReportCellType != CarReportCellType.ProductButtonWithLabelCell && carReportCellType != CarReportCellType.ProductButtonGreenCell)
                throw new NotSupportedException($"A `{nameof(CarReportProductButtonCellDto)}` only supports the types `{CarReportCellType.ProductButtonCell}` or `{CarReportCellType.ProductButtonWithLabelCell}` or `{CarReportCellType.ProductButtonGreenCell}`.");
        }

        [JsonProperty(PropertyName = "product_code")]
        public string ProductCode { get; set; }
    
        /// <summary>
        /// This class sends both the pattern and the plain text and does not fill the pattern
        /// itself.
        /// </summary>
        [JsonProperty(PropertyName = "button_text_pattern")]
        public string ButtonTextPattern { get; set; }
    
        [JsonProperty(PropertyName = "button_text")]
        public string ButtonText { get; set; }
    }
}
