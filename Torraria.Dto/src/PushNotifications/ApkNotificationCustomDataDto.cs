/*
 * Custom push data: a type string, license plate, car brand and model, plus content-available,
 * badge and sound values, all kept as strings. The content-available key uses a hyphen, unlike the
 * snake_case keys beside it.
 */
using System;
using Torraria.Dto.Subscriptions;
using Newtonsoft.Json;

namespace Torraria.Dto.PushNotifications
{
	public class ApkNotificationCustomDataDto
	{
		[JsonProperty("type")]
		public string Type { get; set; }

		[JsonProperty("license_plate_number")]
		public string LicensePlateNumber { get; set; }

		[JsonProperty("car_brand")]
		public string CarBrand { get; set; }

		[JsonProperty("car_model")]
		public string CarModel { get; set; }

		[JsonProperty("content-available")]
		public string ContentAvailable { get; set; }

		[JsonProperty("badge")]
		public string Badge { get; set; }

		[JsonProperty("sound")]
		public string Sound { get; set; }
	}
}
