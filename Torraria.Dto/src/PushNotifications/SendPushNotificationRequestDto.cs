/*
 * Request to send a push notification with a title, message, license plate, password field and an
 * optional dictionary of string data, each under its own JSON key.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Torraria.Dto.PushNotifications
{
	public class SendPushNotificationRequestDto
	{
		[JsonProperty("title")]
		public string Title { get; set; }

		[JsonProperty("message")]
		public string Message { get; set; }

		[JsonProperty("license_plate_number")]
		public string LicensePlateNumber { get; set; }

		[JsonProperty("password")]
		public string Password { get; set; }

		[JsonProperty("data")]
		public Dictionary<string, string> Data { get; set; }
	}
}
