using Torraria.Dto.CarReports;
using Newtonsoft.Json;

namespace Torraria.Dto.CustomReportConfigurations
{
    /// <summary>
    /// One cell in the quick-check area of a custom report.
    /// </summary>
    public class CustomReportQuickCheckCellDto
    {
        /// <summary>
        /// Quick check section item datatype
        /// </summary>
        [JsonProperty("data_type")]
        public ReportDataType DataType { get; set; }

        [JsonProperty("title")]
        public string Title { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// Highlight this UI cell in the UI? Will display a timer "Nieuw" instead of the icon in the
        /// Section cell.
        /// </summary>
        [JsonProperty("is_new")]
        public bool IsNew { get; set; }

        [JsonProperty("is_premium")]
        public bool IsPremium { get; set; }

        /// <summary>
        /// Sort key within QuickCheckCells; order in the list is not relied upon here.
        /// </summary>
        [JsonProperty("position")]
        public int Position { get; set; }
    }
}
