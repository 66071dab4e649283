/*
 * Request to start a payment, naming the PaymentMechanism, the product Guid and a license plate
 * number; ToString delegates to ToDetailedString.
 */
using Torraria.Dto.Extensions;
using Newtonsoft.Json;
using System;

namespace Torraria.Dto.Payments
{
	public class PaymentRequestDto
	{
		[JsonProperty("payment_mechanism")]
		public PaymentMechanism PaymentMechanism { get; set; }

		[JsonProperty("product_id")]
		public Guid ProductId { get; set; }

		[JsonProperty("license_plate_number")]
		public string LicensePlateNumber { get; set; }

		public override string ToString() => this.ToDetailedString();
	}
}
