/*
 * Request body carrying a product Guid, the PaymentMechanism used and a license plate number, each
 * under its own snake_case JSON key.
 */
using Newtonsoft.Json;
using System;

namespace Torraria.Dto.Payments
{
	public class ConsumeProductRequestDto
	{
		[JsonProperty("product_id")]
		public Guid ProductId { get; set; }

		[JsonProperty("payment_mechanism")]
		public PaymentMechanism PaymentMechanism { get; set; }

		[JsonProperty("license_plate_number")]
		public string LicensePlateNumber { get; set; }
	}
}
