/*
 * Returns past sessions as UluPsRightDto items, and with no history key the list stays null.
 */
using System.Collections.Generic;
using Torraria.Dto.Parking.UluDtos;
using Newtonsoft.Json;

namespace Torraria.Dto.Parking
{
    public class GetParkingHistoryResponseDto : ParkingResponseDto
    {
		[JsonProperty("history")]
		public List<UluPsRightDto> History { get; set; }
    }
}
