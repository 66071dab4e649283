/*
 * Response holding a single updated flag. It has no parameterless constructor, so Json.NET
 * deserializes it through the constructor's updated parameter.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Payments
{
	public class AppStoreTransactionResponseDto
	{
		public AppStoreTransactionResponseDto(bool updated)
			=> Updated = updated;

		[JsonProperty("updated")]
		public bool Updated { get; set; }
	}
}
