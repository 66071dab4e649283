using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Torraria.Dto.CarReports
{
    /// <summary>
    /// Full report for one car; collections and Car start non-null so an empty payload still gives
    /// usable objects.
    /// </summary>
    public class CarReportDto
    {
        [JsonProperty("is_premium_report")]
        public bool IsPremiumReport { get; set; }

        [JsonProperty("apk_expiry_date")]
        public DateTime? ApkExpiryDate { get; set; }

        [JsonProperty("cache_expiry_date")]
        public DateTime? CacheExpiryDate { get; set; }

        [JsonProperty("is_tco_check_possible")]
        public bool IsTcoCheckPossible { get; set; }

        [JsonProperty("is_km_check_possible")]
        public bool IsKmCheckPossible { get; set; }

        [JsonProperty("car")]
        public CarDto Car { get; set; } = new CarDto();

        /// <summary>
        /// Declared as the base section type; each section is read as the subclass its section
        /// type names (CarReportSectionDtoConverter).
        /// </summary>
        [JsonProperty("car_report_sections")]
        public IList<CarReportSectionDto> CarReportSections { get; set; } = new List<CarReportSectionDto>();

        /// <summary>
        /// Options that can be shown to the user from the report 'Edition' context menu.
        /// Each pair of key value items represents an option a car that can be selected from the dropdown in the report page
        /// 
        /// Key - TechniekCode type
        /// Value - The readable text of what is displayed to the user
        /// 
        /// Example: Key = 650110, Value = Basis
        /// </summary>
        [JsonProperty("edition_options")]
        public Dictionary<int, string> EditionOptions { get; set; } = new Dictionary<int, string>();

        [JsonProperty("buy_premium_button_text")]
        public string BuyPremiumButtonText { get; set; } = string.Empty;

        [JsonProperty("premium_bar_title")]
        public string PremiumBarTitle { get; set; } = string.Empty;
    }
}
