using Torraria.Dto.Parking.UluDtos;
using Newtonsoft.Json;

namespace Torraria.Dto.Parking
{
    /// <summary>
    /// The current parking session, if there is one.
    /// </summary>
    public class GetCurrentParkingResponseDto : ParkingResponseDto
    {
        [JsonProperty("has_current_parking")]
        public bool HasCurrentParking { get; set; }

        [JsonProperty("ps_right")]
        public UluPsRightDto PsRight { get; set; }
    }
}
