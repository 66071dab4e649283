/*
 * Returns address search hits in the same UluParkingsDto shape that nearby-spot replies use.
 */
using Torraria.Dto.Parking.UluDtos;
using Newtonsoft.Json;

namespace Torraria.Dto.Parking
{
	public class GetSearchPredictionResponseDto : ParkingResponseDto
    {
		[JsonProperty("parkings")]
		public UluParkingsDto Parkings { get; set; }
    }
}
