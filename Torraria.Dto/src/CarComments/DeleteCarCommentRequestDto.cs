/*
 * Deletes one car comment by its Guid, which is read from the key car_comment_id rather than id.
 */
using System;
using Newtonsoft.Json;

namespace Torraria.Dto.CarComments
{
    public class DeleteCarCommentRequestDto : FunctionRequestDto
    {
        [JsonProperty(PropertyName = "car_comment_id")]
        public Guid Id { get; set; }
    }
}
