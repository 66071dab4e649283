/*
 * Stops a session on the Ulu side. It identifies the session by plate, vehicle and ps_right_id,
 * and also sends the whole UluPsRightDto.
 */
using Torraria.Dto.Parking.UluDtos;
using Newtonsoft.Json;

namespace Torraria.Dto.Parking
{
    public class StopUluParkingRequestDto : UluBaseRequestDto
    {
        [JsonProperty("license_plate")]
        public string LicensePlateNumber { get; set; }

        [JsonProperty("vehicle_id")]
        public int VehicleId { get; set; }

		[JsonProperty("ps_right_id")]
		public int PsRightId { get; set; }  

        [JsonProperty("ps_right")]
        public UluPsRightDto PsRight { get; set; }
    }
}
