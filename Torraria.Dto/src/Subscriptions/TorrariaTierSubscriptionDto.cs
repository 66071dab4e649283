/*
 * Describes one tier subscription: id, product id, optional end and cancellation dates, a
 * PaymentStatus and a grace period in days. ProductId is a string here, while the payment request
 * DTOs use a Guid.
 */
using Torraria.Dto.Payments;
using Newtonsoft.Json;
using System;

namespace Torraria.Dto.Subscriptions
{
	public class TorrariaTierSubscriptionDto
	{
		[JsonProperty("id")]
		public Guid Id { get; set; }

		[JsonProperty("product_id")]
		public string ProductId { get; set; }

		[JsonProperty("subscription_ends")]
		public DateTime? SubscriptionEndsDate { get; set; }

		[JsonProperty("cancellation_date")]
		public DateTime? CancellationDate { get; set; }

		[JsonProperty("status")]
		public PaymentStatus Status { get; set; }

		[JsonProperty("grace_period_days")]
		public int GracePeriodDays { get; set; }
	}
}
