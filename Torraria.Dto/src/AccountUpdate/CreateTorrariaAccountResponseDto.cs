/*
 * Reports the outcome of starting account creation: a success flag plus any error text as one
 * string.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.AccountUpdate
{
    public class CreateTorrariaAccountResponseDto
    {
        [JsonProperty("errors")]
        public string Errors { get; set; }

        [JsonProperty("is_success")]
        public bool IsSuccess { get; set; }
    }
}
