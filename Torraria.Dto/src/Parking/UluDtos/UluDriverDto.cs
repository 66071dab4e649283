/*
 * Reads a driver's id, names and email along with the access token inherited from
 * UluAccessTokenDto. A missing id reads as 0.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Parking.UluDtos
{
    public class UluDriverDto : UluAccessTokenDto
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("firstname")]
        public string FirstName { get; set; }

        [JsonProperty("lastname")]
        public string LastName { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }
    }
}
