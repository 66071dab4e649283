/*
 * Supplies the company, cloud and access token fields that the Ulu request types here inherit and
 * send along with their own fields.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.Parking
{
    public class UluBaseRequestDto
    {
        [JsonProperty("company_id")]
        public int CompanyId { get; set; }

        [JsonProperty("cloud_id")]
        public string CloudId { get; set; }

        [JsonProperty("access_token")]
        public string AccessToken { get; set; }     
    }
}
