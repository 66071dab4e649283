/*
 * Asks for the spot at one point, given as a CoordinateDto under the coordinate key.
 */
using Torraria.Dto.Location;
using Newtonsoft.Json;

namespace Torraria.Dto.Parking
{
    public class GetParkingSpotRequestDto : FunctionRequestDto
    {
        [JsonProperty("coordinate")]
        public CoordinateDto Coordinate { get; set; }
    }
}
