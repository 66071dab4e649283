/*
 * Registration request naming the notification platform, a push channel string and a list of tags;
 * ToString delegates to ToDetailedString from the extensions namespace.
 */
using Torraria.Dto.Extensions;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Torraria.Dto.Subscriptions
{
	public class AzureNotificationHubRegistrationRequestDto
	{
		[JsonProperty("notification_platform")]
		public NotificationPlatformDto NotificationPlatform { get; set; }

		[JsonProperty("push_channel")]
		public string PushChannel { get; set; }

		[JsonProperty("tags")]
		public List<string> Tags { get; set; }

		public override string ToString() => this.ToDetailedString();
	}
}
