/*
 * List of car comments. The list starts empty, so a new response serializes an empty array rather
 * than null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Torraria.Dto.CarComments
{
    public class GetCarCommentsResponseDto : FunctionResponseDto
    {
        [JsonProperty(PropertyName = "car_comments")]
        public List<CarCommentDto> CarComments { get; set; } = new List<CarCommentDto>();
    }
}
