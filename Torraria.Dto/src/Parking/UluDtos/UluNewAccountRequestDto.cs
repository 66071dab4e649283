/*
 * Sends a UluUserDto under the user key together with the inherited Ulu fields.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Parking.UluDtos
{
    public class UluNewAccountRequestDto : UluBaseRequestDto
    {
        [JsonProperty("user")]
        public UluUserDto User { get; set; }
    }
}
