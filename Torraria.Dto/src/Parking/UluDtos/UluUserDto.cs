/*
 * Deserializes a user profile with name, contact, address, regional settings, agenda settings,
 * picture and timestamps, each under its own JSON key.
 */
namespace Torraria.Dto.Parking.UluDtos
{
    using System;

    using Newtonsoft.Json;

    /// <summary>
    /// Holds response data from the API
    /// </summary>
    public class UluUserDto
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("firstname")]
        public string FirstName { get; set; }

        [JsonProperty("lastname")]
        public string LastName { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("password")]
        public string Password { get; set; }

        /// <summary>
        /// Phone, Sex, Birthday and Region are typed object, so Newtonsoft fills them with whatever
        /// token arrives: primitives come back as CLR values and objects or arrays as JObject or
        /// JArray.
        /// </summary>
        [JsonProperty("phone")]
        public object Phone { get; set; }

        [JsonProperty("address")]
        public string Address { get; set; }

        [JsonProperty("housenumber")]
        public string HouseNumber { get; set; }

        /// <summary>
        /// The key "zip_code" maps to the property Zip_Code, which keeps its underscore.
        /// </summary>
        [JsonProperty("zip_code")]
        public string Zip_Code { get; set; }

        [JsonProperty("city")]
        public string City { get; set; }

        [JsonProperty("timezone")]
        public string Timezone { get; set; }

        [JsonProperty("sex")]
        public object Sex { get; set; }

        [JsonProperty("birthday")]
        public object Birthday { get; set; }

        [JsonProperty("region")]
        public object Region { get; set; }

        [JsonProperty("country")]
        public string Country { get; set; }

        /// <summary>
        /// Locale is a get-only expression that always returns "nl". It is written out on
        /// serialization, and since it has no setter an incoming value is ignored.
        /// </summary>
        [JsonProperty("locale")]
        public string Locale => "nl";

        /// <summary>
        /// The two agenda settings and CurrentEnabledAgenda are nullable, so a missing key stays
        /// null rather than reading 0 or false.
        /// </summary>
        [JsonProperty("agenda_departure_alert_time_in_minutes")]
        public int? AgendaDepartureAlertTimeInMinutes { get; set; }

        [JsonProperty("agenda_parking_time_in_minutes")]
        public int? AgendaParkingTimeInMinutes { get; set; }

        [JsonProperty("current_enabled_agenda")]
        public bool? CurrentEnabledAgenda { get; set; }

        [JsonProperty("picture")]
        public string Picture { get; set; }

        /// <summary>
        /// Both timestamps are non-nullable, so a missing key yields DateTime.MinValue.
        /// </summary>
        [JsonProperty("created_at")]
        public DateTime CreatedAt { get; set; }

        [JsonProperty("updated_at")]
        public DateTime UpdatedAt { get; set; }
    }
}
