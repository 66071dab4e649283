/*
 * A valuation summary that reports only whether each price figure exists, using Has* flags in
 * place of the prices themselves. It also carries a CanSellMarketValuation flag and a list of
 * vehicles shaped the same way.
 */
namespace Torraria.Dto.MarketValuation
{
    using System;
    using System.Collections.Generic;

    using Newtonsoft.Json;

    public class MarketValuationAdvertDto
    {
        [JsonProperty("can_sell_market_valuation")]
        public bool CanSellMarketValuation { get; set; }

        [JsonProperty("date_requested_utc")]
        public DateTime DateRequestedUtc { get; set; }

        [JsonProperty("license_plate")]
        public string LicensePlateNumber { get; set; }

        /// <summary>
        /// Each Has* flag stands in for one of the nullable prices in MarketValuationDto, so the
        /// price amounts are never in this JSON.
        /// </summary>
        [JsonProperty("has_aggressive_selling_price")]
        public bool HasAggressiveSellingPrice { get; set; }

        [JsonProperty("has_best_selling_price")]
        public bool HasBestSellingPrice { get; set; }

        [JsonProperty("has_external_turnover_rate")]
        public bool HasExternalTurnoverRate { get; set; }

        [JsonProperty("vehicles")]
        public IList<MarketValuationVehicleAdvertDto> Vehicles { get; set; }
    }
}
