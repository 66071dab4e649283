/*
 * Reads an access_token string. UluDriverDto extends this type, so driver replies carry the token
 * as well.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Parking.UluDtos
{
    public class UluAccessTokenDto
    {
        [JsonProperty("access_token")]
        public string AccessTokenValue { get; set; }
    }
}
