/*
 * Response with a single product_consumed flag, set through the only constructor and its matching
 * parameter.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Payments
{
	public class ConsumeProductResponseDto
	{
		public ConsumeProductResponseDto(bool productConsumed)
			=> ProductConsumed = productConsumed;

		[JsonProperty("product_consumed")]
		public bool ProductConsumed { get; set; }
	}
}
