/*
 * Request body for adding an Automarkt event to a vehicle. It extends FunctionRequestDto with a
 * vehicle id, a license plate, an event code and a parameters value that travels as one string.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Automarkt
{
    public class AddAutomarktEventRequestDto : FunctionRequestDto
    {
        [JsonProperty(PropertyName = "vehicle_id")]
        public string VehicleId { get; set; }

        /// <summary>
        /// This key is written without underscores, unlike license_plate_number in the car comment
        /// requests.
        /// </summary>
        [JsonProperty(PropertyName = "licenseplatenumber")]
        public string LicensePlateNumber { get; set; }
        
        [JsonProperty(PropertyName = "event_code")]
        public string EventCode { get; set; }

        [JsonProperty(PropertyName = "parameters")]
        public string Parameters { get; set; }
    }
}
