/*
 * Reports a payment's status, creation time, optional expiry and optional order id; the nullable
 * fields stay null when their keys are absent, and ToString uses ToDetailedString.
 */
using Torraria.Dto.Extensions;
using Newtonsoft.Json;
using System;

namespace Torraria.Dto.Payments
{
	public class PaymentInfoDto
	{
		[JsonProperty("status")]
		public PaymentStatus Status { get; set; }

		[JsonProperty("created_on")]
		public DateTime CreatedOn { get; set; }

		[JsonProperty("expires_on")]
		public DateTime? ExpiresOn { get; set; }

		[JsonProperty("order_id")]
		public Guid? OrderId { get; set; }

		public override string ToString() => this.ToDetailedString();
	}
}
