/*
 * Carries an Apple receipt string, serialized under the apple_receipt key.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Subscriptions
{
	public class RestoreSubscriptionsRequestDto
	{
		[JsonProperty("apple_receipt")]
		public string AppleReceipt { get; set; }
	}
}
