/*
 * Deserializes a Google purchase receipt whose JSON keys are camelCase, unlike the snake_case DTOs
 * elsewhere in this namespace. Purchase time stays a raw long and purchase state a raw int, with
 * no conversion here.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Payments
{
	public class GoogleReceipt
	{
		[JsonProperty("packageName")]
		public string PackageName { get; set; }

		[JsonProperty("orderId")]
		public string OrderId { get; set; }

		[JsonProperty("productId")]
		public string ProductId { get; set; }

		[JsonProperty("developerPayload")]
		public string DeveloperPayload { get; set; }

		[JsonProperty("purchaseTime")]
		public long PurchaseTime { get; set; }

		[JsonProperty("purchaseState")]
		public int PurchaseState { get; set; }

		[JsonProperty("purchaseToken")]
		public string PurchaseToken { get; set; }
	}
}
