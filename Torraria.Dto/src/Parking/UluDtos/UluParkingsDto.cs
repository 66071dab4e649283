/*
 * Wraps the list of spots under points. Both nearby and search replies nest this type.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Torraria.Dto.Parking.UluDtos
{
    public class UluParkingsDto
    {
        [JsonProperty("points")]
        public IList<UluParkingSpotDto> ParkingSpots { get; set; }
    }
}
