/*
 * Combines the payment mechanism, a checkout URL and the related OrderDto with status, creation
 * time and optional expiry. Unlike PaymentInfoDto, it has no ToString override.
 */
using System;
using Torraria.Dto.Extensions;
using Torraria.Dto.Orders;
using Newtonsoft.Json;

namespace Torraria.Dto.Payments
{
	public class PaymentResponseDto
	{
		[JsonProperty("payment_mechanism")]
		public PaymentMechanism PaymentMechanism { get; set; }

		[JsonProperty("checkout_url")]
		public string CheckoutUrl { get; set; }

		[JsonProperty("order")]
		public OrderDto Order { get; set; }

		[JsonProperty("status")]
		public PaymentStatus Status { get; set; }

		[JsonProperty("created_on")]
		public DateTime CreatedOn { get; set; }

		[JsonProperty("expires_on")]
		public DateTime? ExpiresOn { get; set; }
	}
}
