/*
 * Wraps the event under the event key together with an api_version string, on top of
 * FunctionRequestDto.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Payments
{
    public class RevenueCatWebhookEventRequestDto : FunctionRequestDto
    {
        [JsonProperty("event")]
        public RevenueCatWebhookEventDto RevenueCatWebhookEvent { get; set; }

        [JsonProperty("api_version")]
        public string ApiVersion { get; set; }
    }
}
