/*
 * Holds only the new email text. UpdateUluEmailRequestDto carries the user id and token alongside
 * the user.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Parking
{
    public class UpdateParkingEmailRequestDto
    {
        [JsonProperty("new_email")]
        public string NewEmail { get; set; }
    }
}
