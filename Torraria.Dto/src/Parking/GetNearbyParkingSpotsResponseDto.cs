/*
 * Wraps the found spots in UluParkingsDto, whose points list holds each UluParkingSpotDto.
 */
using Torraria.Dto.Parking.UluDtos;
using Newtonsoft.Json;

namespace Torraria.Dto.Parking
{
    public class GetNearbyParkingSpotsResponseDto : ParkingResponseDto
    {
		[JsonProperty("parkings")]
		public UluParkingsDto Parkings { get; set; }
    }
}
