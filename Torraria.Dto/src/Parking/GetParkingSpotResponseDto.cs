/*
 * ParkingSpot has no JsonProperty attribute, so the default resolver writes it under its own
 * property name.
 */
namespace Torraria.Dto.Parking
{
    public class GetParkingSpotResponseDto : ParkingResponseDto
    {
        public ParkingSpotDto ParkingSpot { get; set; }
    }
}
