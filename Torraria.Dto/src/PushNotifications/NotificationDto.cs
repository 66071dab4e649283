/*
 * Describes a sent notification: Guid id, type, title, message, optional button URL, send time,
 * read and seen flags, and a license plate. DateSent is non-nullable, so a missing date_sent key
 * leaves DateTime.MinValue.
 */
using System;
using Newtonsoft.Json;

namespace Torraria.Dto.PushNotifications
{
	public class NotificationDto
	{
		[JsonProperty("id")]
		public Guid Id { get; set; }

		[JsonProperty("type")]
		public string Type { get; set; }

		[JsonProperty("title")]
		public string Title { get; set; }

		[JsonProperty("message")]
		public string Message { get; set; }

		[JsonProperty("button_url")]
		public string ButtonUrl { get; set; }

		[JsonProperty("date_sent")]
		public DateTime DateSent { get; set; }

		[JsonProperty("is_read")]
		public bool IsRead { get; set; }

		[JsonProperty("is_seen")]
		public bool IsSeen { get; set; }

		[JsonProperty("license_plate_number")]
		public string LicensePlateNumber { get; set; }
	}
}
