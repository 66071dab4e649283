/*
 * Reads the running session from the ps_right key into ActiveParkingActivityDto rather than into
 * UluPsRightDto.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Parking
{
    public class GetActiveParkingActivityResponseDto : ParkingResponseDto
    {
		[JsonProperty("ps_right")]
        public ActiveParkingActivityDto ActiveParkingActivity { get; set; }
    }
}
