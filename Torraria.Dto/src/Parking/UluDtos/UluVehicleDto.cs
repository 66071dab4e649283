/*
 * A vehicle with its id, license plate and odometer, plus any members inherited from
 * UluAccessTokenDto.
 */
namespace Torraria.Dto.Parking.UluDtos
{
    using Newtonsoft.Json;

    /// <summary>
    /// Holds response data from the API
    /// </summary>
    public class UluVehicleDto : UluAccessTokenDto
    {
        /// <summary>
        /// This "id" key is declared on this class, as are the plate and odometer keys below.
        /// </summary>
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("license_plate")]
        public string LicensePlateNumber { get; set; }

        /// <summary>
        /// The odometer is a required int and reads 0 when absent.
        /// </summary>
        [JsonProperty("odometer")]
        public int Odometer { get; set; }
    }
}
