/*
 * Bundles user and device tokens, license plate, product code, payment method, referrer and an
 * optional creation time with a free-form string dictionary. ProductCode is a plain string, so the
 * ProductCodes helpers can classify it.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Torraria.Dto.Payments
{
	public class PaymentMetaDataDto
	{
		[JsonProperty("user_token")]
		public string UserToken { get; set; }

		[JsonProperty("device_token")]
		public string DeviceToken { get; set; }

		[JsonProperty("license_plate_number")]
		public string LicensePlateNumber { get; set; }

		[JsonProperty("product_code")]
		public string ProductCode { get; set; }

		[JsonProperty("payment_method")]
		public string PaymentMethod { get; set; }

		[JsonProperty("referrer")]
		public string Referrer { get; set; }

		[JsonProperty("created_at")]
		public DateTime? CreatedAt { get; set; }

		/// <summary>
		/// Stays null when the JSON omits this key, so callers must check for null before indexing.
		/// </summary>
		[JsonProperty("optional_payment_properties")]
		public Dictionary<string, string> OptionalPaymentProperties { get; set; }
	}
}
