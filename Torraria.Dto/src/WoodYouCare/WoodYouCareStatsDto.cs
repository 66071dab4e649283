/*
 * Mirrors nested JSON: a data object holding a tree count, a number available for gifting and a
 * CO2 compensation with value and unit. Each level is its own class, and a missing data or
 * co2_compensation object leaves that reference null.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.WoodYouCare
{
	public class WoodYouCareStatsDto
	{
		[JsonProperty("data")]
		public WoodYouCareApiDataDto WoodYouCareApiData { get; set; }
	}

	public class WoodYouCareApiDataDto
	{
		[JsonProperty("tree_count")]
		public int TreeCount { get; set; }

		[JsonProperty("available_for_gifting")]
		public int AvailableForGifting { get; set; }

		[JsonProperty("co2_compensation")]
		public Co2CompensationDto Co2Compensation { get; set; }
	}

	public class Co2CompensationDto
	{
		[JsonProperty("value")]
		public decimal Value { get; set; }

		[JsonProperty("unit")]
		public string Unit { get; set; }
	}
}
