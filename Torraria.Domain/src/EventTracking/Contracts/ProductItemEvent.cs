/*
 * Immutable item entry for ecommerce events, serialized by Newtonsoft.Json as item_name, item_id,
 * price, currency and discount; currency defaults to EUR and discount to 0.
 */
using Newtonsoft.Json;

namespace Torraria.Domain.EventTracking.Contracts
{
	public class ProductItemEvent
	{
		public ProductItemEvent(string productName, string productCode, double price, string currency = "EUR", double discount = 0)
		{
			ProductName = productName;
			ProductCode = productCode;
			Price = price;
			Currency = currency;
			Discount = discount;
		}

		[JsonProperty("item_name")]
		public string ProductName { get; }

		[JsonProperty("item_id")]
		public string ProductCode { get; }

		[JsonProperty("price")]
		public double Price { get; }

		[JsonProperty("currency")]
		public string Currency { get; }

		[JsonProperty("discount")]
		public double Discount { get; }
	}
}
