/*
 * Maps one time frame of a spot's schedule from single-letter JSON keys. UluParkingSpotAreaDto
 * holds a list of these under time_frame.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Parking
{
	public class ParkingSpotTimesAndPricesDto
	{
		[JsonProperty("d")]
		public int Day { get; set; }

		[JsonProperty("st")]
		public int StartTime { get; set; }

		[JsonProperty("et")]
		public int EndTime { get; set; }

		[JsonProperty("c")]
		public bool AllowParking { get; set; }

		/// <summary>
		/// Nullable, so a frame with no limit reads as null instead of 0.
		/// </summary>
		[JsonProperty("m")]
		public int? MaxParkingDuration { get; set; }

		[JsonProperty("i")]
		public int? MinimalParkingInterruption { get; set; }

		[JsonProperty("pphic")]
		public decimal PricePerHourInEuro { get; set; }
	    
        [JsonProperty("add")]
	    public object[] SpecialConditions { get; set; }
	}
}
