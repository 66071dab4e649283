/*
 * Response to adding a comment; it returns a CarCommentDto alongside the inherited
 * FunctionResponseDto members.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.CarComments
{
    public class AddCarCommentResponseDto : FunctionResponseDto
    {
        [JsonProperty(PropertyName = "car_comment")]
        public CarCommentDto CarComment { get; set; }
    }
}
