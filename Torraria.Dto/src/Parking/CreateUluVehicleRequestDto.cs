/*
 * Registers a vehicle with the Ulu side. vehicle_create_type is a getter-only constant, so it is
 * always written and never read back.
 */
using Torraria.Dto.Parking.UluDtos;
using Newtonsoft.Json;

namespace Torraria.Dto.Parking
{
    public class CreateUluVehicleRequestDto : UluBaseRequestDto
    {
        [JsonProperty("vehicle_create_type")]
        public string VehicleCreateType => "without_device";

		[JsonProperty("vehicle")]
		public UluVehicleDto Vehicle { get; set; }
    }
}
