/*
 * Response holding the auth_token string returned for a registered device.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.DeviceRegistration
{
    public class DeviceRegistrationResponseDto
    {
        [JsonProperty("auth_token")]
        public string AuthToken { get; set; }
    }
}
