/*
 * Carries an order Guid, an App Store product id and a receipt string under snake_case keys;
 * ToString delegates to the ToDetailedString extension from Torraria.Dto.Extensions.
 */
using Torraria.Dto.Extensions;
using Newtonsoft.Json;
using System;

namespace Torraria.Dto.Payments
{
	public class AppStoreTransactionInfoDto
	{
		[JsonProperty("order_id")]
		public Guid OrderId { get; set; }

		[JsonProperty("app_store_product_id")]
		public string AppStoreProductId { get; set; }

		[JsonProperty("receipt")]
		public string Receipt { get; set; }

		public override string ToString() => this.ToDetailedString();
	}
}
