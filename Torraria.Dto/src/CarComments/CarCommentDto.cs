/*
 * One comment on a car: its id, its text, its date and the car's license plate number.
 */
using System;
using Newtonsoft.Json;

namespace Torraria.Dto.CarComments
{
    public class CarCommentDto
    {
        /// <summary>
        /// The private setter stops other code from assigning the id. Newtonsoft can still fill it
        /// from JSON because the property carries JsonProperty.
        /// </summary>
        [JsonProperty(PropertyName = "id")]
        public Guid Id { get; private set; }

        [JsonProperty(PropertyName = "comment")]
        public string Comment { get; set; }

        [JsonProperty(PropertyName = "comment_date")]
        public DateTime CommentDate { get; set; }

        [JsonProperty(PropertyName = "license_plate_number")]
        public string LicensePlateNumber { get; set; }
    }
}
