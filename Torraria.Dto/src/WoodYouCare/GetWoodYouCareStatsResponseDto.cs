/*
 * Extends the base response with a tree count and a CO2 compensation value and unit, as flat
 * fields rather than nested as in Co2CompensationDto.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.WoodYouCare
{
	public class GetWoodYouCareStatsResponseDto : FunctionResponseDto
	{
		[JsonProperty("tree_count")]
		public int TreeCount { get; set; }

		[JsonProperty("co2_compensation_value")]
		public decimal Co2CompensationValue { get; set; }

		[JsonProperty("co2_compensation_unit")]
		public string Co2CompensationUnit { get; set; }
	}
}
