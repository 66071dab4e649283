/*
 * Request body carrying a product bundle Guid and a license plate number under snake_case JSON
 * keys.
 */
using Newtonsoft.Json;
using System;

namespace Torraria.Dto.Payments
{
	public class ConsumeProductBundleRequestDto
	{
		[JsonProperty("product_bundle_id")]
		public Guid ProductBundleId { get; set; }

		[JsonProperty("license_plate_number")]
		public string LicensePlateNumber { get; set; }
	}
}
