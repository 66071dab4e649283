/*
 * Parking account profile with contact and address details, agenda settings, timestamps and an
 * error message.
 */
using System;

namespace Torraria.Domain.Models.Parking
{
    public class ParkingUser
    {
        public int Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// Phone, Sex, Birthday and Region are typed object, so they hold whatever value is
        /// assigned and callers must check the runtime type before use.
        /// </summary>
        public object Phone { get; set; }
        public string Address { get; set; }
        public string HouseNumber { get; set; }
        public string Zip_Code { get; set; }
        public string City { get; set; }
        public string Timezone { get; set; }
        public object Sex { get; set; }
        public object Birthday { get; set; }
        public object Region { get; set; }
        public string Country { get; set; }
        /// <summary>
        /// Computed and without a setter, so every instance reports the same fixed locale, and
        /// assigning one is not possible.
        /// </summary>
        public string Locale => "nl";

        public int? AgendaDepartureAlertTimeInMinutes { get; set; }
        public int? AgendaParkingTimeInMinutes { get; set; }
        /// <summary>
        /// The agenda settings are nullable, so an unset value reads as null rather than zero or
        /// false.
        /// </summary>
        public bool? CurrentEnabledAgenda { get; set; }
        public string Picture { get; set; }
        public DateTime CreatedAt { get; set; }
        public DateTime UpdatedAt { get; set; }
        public string ErrorMessage { get; set; }
    }
}
