/*
 * Pairs a receipt string with an optional product Guid, both set by the only constructor; Json.NET
 * fills them through the matching parameter names.
 */
using Newtonsoft.Json;
using System;

namespace Torraria.Dto.Payments
{
	public class AppStoreTransactionUpdateDto
	{
		public AppStoreTransactionUpdateDto(string receipt, Guid? productId)
		{
			Receipt = receipt;
			ProductId = productId;
		}

		[JsonProperty("receipt")]
		public string Receipt { get; set; }

		[JsonProperty("product_id")]
		public Guid? ProductId { get; set; }
	}
}
