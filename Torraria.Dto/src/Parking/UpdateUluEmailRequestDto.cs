/*
 * Sends the email change by user_id and a UluUserDto, with the inherited company, cloud and token
 * fields.
 */
using Torraria.Dto.Parking.UluDtos;
using Newtonsoft.Json;

namespace Torraria.Dto.Parking
{
    public class UpdateUluEmailRequestDto : UluBaseRequestDto
    {
		[JsonProperty("user_id")]
		public int UserId { get; set; }

		[JsonProperty("user")]
		public UluUserDto User { get; set; }  
    }
}
