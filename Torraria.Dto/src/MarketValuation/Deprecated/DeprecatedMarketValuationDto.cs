/*
 * The older valuation shape, kept under an Obsolete attribute that points to MarketValuationDto.
 * Each field has an explicit JSON key.
 */
namespace Torraria.Dto.MarketValuation.Deprecated
{
    using System;
    using System.Collections.Generic;

    using Newtonsoft.Json;

    [Obsolete("DeprecatedMarketValuationDto is deprecated, use MarketValuationDto instead")]
    public class DeprecatedMarketValuationDto
    {
        [JsonProperty("id")]
        public Guid Id { get; set; }

        [JsonProperty("date_requested_utc")]
        public DateTime DateRequestedUtc { get; set; }

        /// <summary>
        /// This key is "license_plate", whereas MarketValuationDto's snake_case strategy sends the
        /// same property as "license_plate_number".
        /// </summary>
        [JsonProperty("license_plate")]
        public string LicensePlateNumber { get; set; }

        /// <summary>
        /// These three values are non-nullable ints, so a missing key leaves them at 0 instead of
        /// null.
        /// </summary>
        [JsonProperty("aggressive_selling_price")]
        public int AggressiveSellingPrice { get; set; }

        [JsonProperty("best_selling_price")]
        public int BestSellingPrice { get; set; }

        [JsonProperty("external_turnover_rate")]
        public int ExternalTurnoverRate { get; set; }

        [JsonProperty("vehicles")]
        public IList<DeprecatedMarketValuationVehicleDto> Vehicles { get; set; }
    }
}
