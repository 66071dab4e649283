/*
 * Returns the started session as a UluPsRightDto under ps_right, alongside the ParkingResponseDto
 * base fields.
 */
using Torraria.Dto.Parking.UluDtos;
using Newtonsoft.Json;

namespace Torraria.Dto.Parking
{
    public class CreateParkingResponseDto : ParkingResponseDto
    {
        [JsonProperty("ps_right")]
        public UluPsRightDto PsRight { get; set; }
    }
}
