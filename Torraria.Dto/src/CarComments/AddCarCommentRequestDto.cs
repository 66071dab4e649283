/*
 * Function request that adds a free-text comment to a car identified by its license plate number.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.CarComments
{
    public class AddCarCommentRequestDto : FunctionRequestDto
    {
        [JsonProperty(PropertyName = "license_plate_number")]
        public string LicensePlateNumber { get; set; }

        [JsonProperty(PropertyName = "comment")]
        public string Comment { get; set; }
    }
}
