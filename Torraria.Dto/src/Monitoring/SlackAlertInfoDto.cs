/*
 * Four string fields for one alert message, each sent under a fixed snake_case key.
 */
namespace Torraria.Dto.Monitoring
{
    using Newtonsoft.Json;

    /// <summary>
    /// Holds custom data for a slack message
    /// </summary>
    public class SlackAlertInfoDto
    {
        /// <summary>
        /// Every field is a string, and a missing key leaves it null.
        /// </summary>
        [JsonProperty("text")]
        public string Text { get; set; }

        [JsonProperty("message_type")]
        public string MessageType { get; set; }

        [JsonProperty("method_name")]
        public string MethodName { get; set; }

        [JsonProperty("client_name")]
        public string ClientName { get; set; }
    }
}
