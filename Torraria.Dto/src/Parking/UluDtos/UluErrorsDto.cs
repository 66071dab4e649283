/*
 * Collects errors per named field, each as a list of messages, so one field can report several
 * errors. Fields with no errors stay null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Torraria.Dto.Parking.UluDtos
{
    public class UluErrorsDto
    {
        [JsonProperty("email")]
        public IList<string> Email { get; set; }

        [JsonProperty("additional_message")]
        public IList<string> AdditionalMessage { get; set; }

        [JsonProperty("payment_provider")]
        public IList<string> PaymentProvider { get; set; }

        [JsonProperty("status")]
        public IList<string> Status { get; set; }
    }
}
