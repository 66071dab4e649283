/*
 * Asks for the comment on one car, identified by its license plate number.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.CarComments
{
    public class GetCarCommentRequestDto : FunctionRequestDto
    {
        [JsonProperty(PropertyName = "license_plate_number")]
        public string LicensePlateNumber { get; set; }
    }
}
