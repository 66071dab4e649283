/*
 * The current valuation result, serialized as snake_case JSON, with three optional price figures
 * and the list of vehicles behind them.
 */
namespace Torraria.Dto.MarketValuation
{
    using System;
    using System.Collections.Generic;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Serialization;

    [JsonObject(NamingStrategyType = typeof(SnakeCaseNamingStrategy))]
    public class MarketValuationDto
    {
        public Guid Id { get; set; }

        public DateTime DateRequestedUtc { get; set; }

        public string LicensePlateNumber { get; set; }

        /// <summary>
        /// The prices are int?, so an absent figure is sent as null rather than 0.
        /// </summary>
        public int? AggressiveSellingPrice { get; set; }

        public int? BestSellingPrice { get; set; }

        public int? ExternalTurnoverRate { get; set; }

        public IList<MarketValuationVehicleDto> Vehicles { get; set; }
    }
}
