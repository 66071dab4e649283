/*
 * Button cell that links out, with button text, an image URL, a fixed URL and a URL pattern. Its
 * JsonConstructor admits four types: LinkButtonCell, LinkTextButtonCell, ImageAndLinkButtonCell
 * and GreenLinkButtonCell. Any other type throws NotSupportedException, so JSON for a different
 * cell type cannot be deserialized into this class.
 */
using System;
using Newtonsoft.Json;

namespace Torraria.Dto.CarReports.Cells
{
    public class CarReportLinkButtonCellDto : CarReportSectionCellDto
    {
        [JsonConstructor]
        public CarReportLinkButtonCellDto(CarReportCellType carReportCellType) : base(carReportCellType)
        {
            if (carReportCellType != CarReportCellType.LinkButtonCell && carReportCellType != CarReportCellType.LinkTextButtonCell && carReportCellType != CarReportCellType.ImageAndLinkButtonCell && carReportCellType != CarReportCellType.GreenLinkButtonCell)
                throw new NotSupportedException($"A `{nameof(CarReportLinkButtonCellDto)}` only supports the types `{CarReportCellType.LinkButtonCell}`, `{CarReportCellType.LinkTextButtonCell}` or `{CarReportCellType.ImageAndLinkButtonCell}. or `{CarReportCellType.GreenLinkButtonCell}`.");
        }

        /// <summary>
        /// Nothing in this class fills the license plate placeholder in UrlPattern; both URL fields
        /// pass through as plain text.
        /// </summary>
        [JsonProperty(PropertyName = "image_url")]
        public string ImageUrl { get; set; }

        [JsonProperty(PropertyName = "button_text")]
        public string ButtonText { get; set; }

        /// <summary>
        /// Go to URL when window has opened
        /// </summary>
        [JsonProperty(PropertyName = "url")]
        public string Url { get; set; }

        /// <summary>
        /// URL pattern with license plate number like this: https://www.google.nl/maps?q=garage+{licensePlateNumber}&source=lnms&tbm=vid"
        /// </summary>
        [JsonProperty(PropertyName = "url_pattern")]
        public string UrlPattern { get; set; }
    }
}
