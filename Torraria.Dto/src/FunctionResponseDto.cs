/*
 * Base response with a success flag, an error string and an alert message; the vehicle type and
 * tree stats responses extend it.
 */
using Newtonsoft.Json;

namespace Torraria.Dto
{
	public class FunctionResponseDto
	{
		[JsonProperty("success")]
		public bool Success { get; set; }

		[JsonProperty("errors")]
		public string Errors { get; set; }

		[JsonProperty("user_alert_message")]
		public string UserAlertMessage { get; set; }
	}
}
