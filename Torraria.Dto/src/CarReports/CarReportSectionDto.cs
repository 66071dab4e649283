/*
 * Base shape of one report section: icons, position in the report, two type fields, titles,
 * premium flags and its cells.
 */
using Torraria.Dto.CarReports.Cells;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;

namespace Torraria.Dto.CarReports
{
    /// <summary>
    /// A type-level JsonConverter makes Json.NET route every CarReportSectionDto, including each
    /// element of a list of them, through CarReportSectionDtoConverter.
    /// </summary>
    [JsonConverter(typeof(CarReportSectionDtoConverter))]
    public class CarReportSectionDto
    {
        [JsonProperty("leading_icon")]
        public TorrariaIcon LeadingIcon { get; set; }

        [JsonProperty("trailing_icon")]
        public TorrariaIcon TrailingIcon { get; set; }

        [JsonProperty("position_in_report")]
        public int PositionInReport { get; set; }

        /// <summary>
        /// StringEnumConverter writes and reads SectionType as its enum member name rather than its
        /// number.
        /// </summary>
        [JsonProperty("section_type")]
        [JsonConverter(typeof(StringEnumConverter))]
        public CarReportSectionType SectionType { get; set; }

        /// <summary>
        /// ReportSectionType carries no property-level converter, unlike SectionType, so the two
        /// type fields may appear in different forms in the JSON.
        /// </summary>
        [JsonProperty("report_section_type")]
        public ReportSectionType ReportSectionType { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("sub_title")]
        public string SubTitle { get; set; }

        /// <summary>
        /// The preview sub title is displayed at the "quick check" section of the report.
        /// </summary>
        [JsonProperty("preview_sub_title")]
        public string PreviewSubTitle { get; set; }

        /// <summary>
        /// The preview cell is shown in the quick check section
        /// </summary>
        [JsonProperty("car_report_preview_cell")]
        public CarReportSectionCellDto PreviewCell { get; set; }

        [JsonProperty("is_premium_content")]
        public bool IsPremiumContent { get; set; }

        [JsonProperty("is_in_premium_report")]
        public bool IsInPremiumReport { get; set; }

        /// <summary>
        /// Starts as an empty list, so code adding cells needs no null check on a new instance.
        /// </summary>
        [JsonProperty("car_report_section_cells")]
        public IList<CarReportSectionCellDto> CarReportCells { get; set; } = new List<CarReportSectionCellDto>();
    }
}
