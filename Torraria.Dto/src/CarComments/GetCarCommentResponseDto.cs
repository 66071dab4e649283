/*
 * Returns one CarCommentDto under car_comment, unlike the list in GetCarCommentsResponseDto.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.CarComments
{
    public class GetCarCommentResponseDto : FunctionResponseDto
    {
        [JsonProperty(PropertyName = "car_comment")]
        public CarCommentDto CarComment { get; set; }
    }
}
