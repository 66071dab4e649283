/*
 * Returns the updated user as a UluUserDto under the user key.
 */
using Torraria.Dto.Parking.UluDtos;
using Newtonsoft.Json;

namespace Torraria.Dto.Parking
{
    public class UpdateParkingEmailResponseDto : ParkingResponseDto
    {
		[JsonProperty("user")]
		public UluUserDto User { get; set; }  
    }
}
