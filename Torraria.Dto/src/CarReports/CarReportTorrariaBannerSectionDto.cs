using Newtonsoft.Json;

namespace Torraria.Dto.CarReports
{
    /// <summary>
    /// Keys here are PascalCase, unlike most other contracts; changing them breaks the existing
    /// clients.
    /// </summary>
    public class CarReportTorrariaBannerSectionDto : CarReportSectionDto
    {
        [JsonProperty("Url")]
        public string Url { get; set; }

        [JsonProperty("ImageUrl")]
        public string ImageUrl { get; set; }

        /// <summary>
        /// The TorrariaProduct for the banner event.
        /// </summary>
        [JsonProperty("click_event_id")]
        public string ClickEventId { get; set; }

        /// <summary>
        /// Key used to request to CarConfigurations.
        /// </summary>
        [JsonProperty("ProductCode")]
        public string ProductCode { get; set; }
    }
}
