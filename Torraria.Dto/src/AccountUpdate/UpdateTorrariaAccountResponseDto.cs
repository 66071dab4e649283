using Newtonsoft.Json;

namespace Torraria.Dto.AccountUpdate
{
    public class UpdateTorrariaAccountResponseDto
    {
        [JsonProperty("errors")]
        public string Errors { get; set; }

        [JsonProperty("is_success")]
        public bool IsSuccess { get; set; }

        /// <summary>
        /// When this is true, the change completes only after
        /// VerifyUpdateTorrariaAccountRequestDto.
        /// </summary>
        [JsonProperty("verification_required")]
        public bool VerificationRequired { get; set; }
    }
}
