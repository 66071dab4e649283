/*
 * Holds an error string alongside a TotalCostOfOwnershipDto, under the errors and
 * total_cost_of_ownership keys.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.TotalCostOfOwnerships
{
	public class CreateTcoResponseDto
	{
		[JsonProperty("errors")]
		public string Errors { get; set; }

		[JsonProperty("total_cost_of_ownership")]
		public TotalCostOfOwnershipDto TotalCostOfOwnership { get; set; }
	}
}
