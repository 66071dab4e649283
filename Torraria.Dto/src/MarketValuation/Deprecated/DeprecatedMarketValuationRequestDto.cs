/*
 * Older market valuation input: license plate, mileage, six equipment flags and a free-text
 * specials field.
 */
using Newtonsoft.Json;
using System;
namespace Torraria.Dto.MarketValuation.Deprecated
{
    /// <summary>
    /// The Obsolete attribute makes every use of this type raise a build warning naming
    /// ConsumePendingMarketValuationRequestDto.
    /// </summary>
    [Obsolete("MarketValuationRequestDto is deprecated, use ConsumePendingMarketValuationRequestDto instead")]
    public class DeprecatedMarketValuationRequestDto
    {
        /// <summary>
        /// De kenteken van de auto, gebruik het formaat XX-999-X
        /// </summary>
        [JsonProperty("license_plate")]
        public string LicensePlateNumber { get; set; }

        /// <summary>
        /// The property Kilometers is sent under the key mileage.
        /// </summary>
        [JsonProperty("mileage")]
        public int Kilometers { get; set; }
        
        /// <summary>
        /// Equipment flags default to false, so an omitted key reads as equipment not present.
        /// </summary>
        [JsonProperty("equipment_leather")]
        public bool EquipmentLeather { get; set; }

        [JsonProperty("equipment_navigation")]
        public bool EquipmentNavigation { get; set; }

        [JsonProperty("equipment_xenon")]
        public bool EquipmentXenon { get; set; }

        [JsonProperty("equipment_airco")]
        public bool EquipmentAirco { get; set; }

        [JsonProperty("equipment_alloy_wheels")]
        public bool EquipmentAlloyWheels { get; set; }

        [JsonProperty("equipment_four_doors")]
        public bool EquipmentFourDoors { get; set; }

        [JsonProperty("equipment_specials")]
        public string EquipmentSpecials { get; set; }
    }
}
