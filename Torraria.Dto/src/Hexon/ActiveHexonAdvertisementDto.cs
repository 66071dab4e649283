using Newtonsoft.Json;

namespace Torraria.Dto.Hexon
{
    /// <summary>
    /// Keys are the Dutch feed names; the C# names only translate them, so changing a JsonProperty
    /// breaks binding.
    /// </summary>
    public class ActiveHexonAdvertisementDto
    {
        /// <summary>
        /// External CarAd Id
        /// </summary>
        [JsonProperty("voertuig_id")]
        public string VehicleId { get; set; }

        /// <summary>
        /// External AdPortal Id
        /// </summary>
        [JsonProperty("portal_code")]
        public string PortalCode { get; set; }
    }
}
