/*
 * Looks up a running session on the Ulu side by plate, vehicle and ps_right_id, plus the inherited
 * company, cloud and token fields. The ids default to 0 when not set.
 */
using Torraria.Dto.Parking.UluDtos;
using Newtonsoft.Json;

namespace Torraria.Dto.Parking
{
    public class GetUluActiveParkingRequestDto : UluBaseRequestDto
    {
        [JsonProperty("license_plate")]
        public string LicensePlateNumber { get; set; }

        [JsonProperty("vehicle_id")]
        public int VehicleId { get; set; }

        [JsonProperty("ps_right_id")]
        public int PsRightId { get; set; }  
    }
}
