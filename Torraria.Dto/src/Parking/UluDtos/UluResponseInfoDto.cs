/*
 * The common envelope of an API response: success, message and status, plus optional nested
 * payloads such as errors, an access token, a user, a vehicle, parkings, a redirect URL, a history
 * of rights or a single right. Any payload whose key is missing stays null, so callers must check
 * for null before using it.
 */
namespace Torraria.Dto.Parking.UluDtos
{
    using System.Collections.Generic;

    using Newtonsoft.Json;

    /// <summary>
    /// Holds response data from the API
    /// </summary>
    public class UluResponseInfoDto
    {
        [JsonProperty("success")]
        public bool Success { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("status")]
        public string Status { get; set; }

        /// <summary>
        /// The C# name UluErrors maps to the key "errors".
        /// </summary>
        [JsonProperty("errors")]
        public UluErrorsDto UluErrors { get; set; }

        [JsonProperty("access_token")]
        public UluAccessTokenDto AccessToken { get; set; }

        [JsonProperty("user")]
        public UluUserDto User { get; set; }

        [JsonProperty("vehicle")]
        public UluVehicleDto Vehicle { get; set; }

        [JsonProperty("parkings")]
        public UluParkingsDto Parkings { get; set; }

        [JsonProperty("redirect_url")]
        public string RedirectUrl { get; set; }

        /// <summary>
        /// History is a list of UluPsRightDto, and PsRight below is a single one of the same type.
        /// </summary>
        [JsonProperty("history")]
        public List<UluPsRightDto> History { get; set; }

        [JsonProperty("ps_right")]
        public UluPsRightDto PsRight { get; set; }
    }
}
