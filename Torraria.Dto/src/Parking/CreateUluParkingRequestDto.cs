/*
 * Builds the start-parking call for the Ulu side. It adds the vehicle id, the plate and a
 * UluPsRightDto to the company, cloud and token fields inherited from UluBaseRequestDto.
 */
using Torraria.Dto.Parking.UluDtos;
using Newtonsoft.Json;

namespace Torraria.Dto.Parking
{
    public class CreateUluParkingRequestDto : UluBaseRequestDto
    {
        [JsonProperty("vehicle_id")]
        public int VehicleId { get; set; }

        [JsonProperty("license_plate")]
        public string LicensePlateNumber { get; set; }

        [JsonProperty("ps_right")]
        public UluPsRightDto PsRight { get; set; }
    }
}
