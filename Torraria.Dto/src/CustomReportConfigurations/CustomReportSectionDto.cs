using Torraria.Dto.CarReports;
using Newtonsoft.Json;

namespace Torraria.Dto.CustomReportConfigurations
{
    /// <summary>
    /// One section of a custom report, ordered by Position.
    /// </summary>
    public class CustomReportSectionDto
    {
        [JsonProperty("section_type")]
        public ReportSectionType SectionType { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        /// <summary>
        /// Use this field when there is a need for displaying a small text, underneath the section title
        /// </summary>
        [JsonProperty("subtitle")]
        public string SubTitle { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// Highlight this UI cell in the UI? Will display a timer "Nieuw" instead of the icon in the
        /// Section cell.
        /// </summary>
        [JsonProperty("is_new")]
        public bool IsNew { get; set; }

        /// <summary>
        /// Is this cell visible when the user doesn't have premium credits?
        /// </summary>
        [JsonProperty("is_premium")]
        public bool IsPremium { get; set; }

        /// <summary>
        /// Sort key among ReportSections; duplicates are not prevented here.
        /// </summary>
        [JsonProperty("position")]
        public int Position { get; set; }
    }
}
