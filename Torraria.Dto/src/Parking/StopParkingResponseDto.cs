/*
 * Returns the stopped session as a UluPsRightDto under ps_right, like the create reply.
 */
using Torraria.Dto.Parking.UluDtos;
using Newtonsoft.Json;

namespace Torraria.Dto.Parking
{
    public class StopParkingResponseDto : ParkingResponseDto
    {
		[JsonProperty("ps_right")]
		public UluPsRightDto PsRight { get; set; }
    }
}
