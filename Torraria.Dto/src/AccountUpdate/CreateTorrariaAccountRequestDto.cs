using Newtonsoft.Json;

namespace Torraria.Dto.AccountUpdate
{
    /// <summary>
    /// Starts account creation. Completion happens via VerifyCreateTorrariaAccountRequestDto with
    /// the e-mailed code.
    /// </summary>
    public class CreateTorrariaAccountRequestDto
    {
        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("first_name")]
        public string FirstName { get; set; }

        [JsonProperty("last_name")]
        public string LastName { get; set; }

        /// <summary>
        /// A plain bool, so it is always sent. An unset value is sent as false.
        /// </summary>
        [JsonProperty("newsletter")]
        public bool Newsletter { get; set; }
    }
}
