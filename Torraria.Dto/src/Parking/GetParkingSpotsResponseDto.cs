/*
 * ParkingSpots has no JsonProperty attribute, so it is keyed by its own property name.
 */
using System.Collections.Generic;

namespace Torraria.Dto.Parking
{
    public class GetParkingSpotsResponseDto : ParkingResponseDto
    {
        public IList<ParkingSpotDto> ParkingSpots { get; set; }
    }
}
