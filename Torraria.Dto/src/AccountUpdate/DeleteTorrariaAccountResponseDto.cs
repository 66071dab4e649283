/*
 * Reports whether the account deletion request succeeded, with any error text as one string.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.AccountUpdate
{
    public class DeleteTorrariaAccountResponseDto
    {
        [JsonProperty("errors")]
        public string Errors { get; set; }

        [JsonProperty("is_success")]
        public bool IsSuccess { get; set; }
    }
}
