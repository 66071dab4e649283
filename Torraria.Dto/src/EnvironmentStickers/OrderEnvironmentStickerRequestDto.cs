/*
 * Order request for one environment sticker: sticker type, plate, contact and postal address,
 * platform, registration certificate URLs, chassis number and an Austria-specific start date and
 * duration. Address parts travel as separate strings.
 */
using Torraria.Dto.Orders;
using Newtonsoft.Json;
using System;

namespace Torraria.Dto.EnvironmentStickers
{
    public class OrderEnvironmentStickerRequestDto : FunctionRequestDto
    {
        /// <summary>
        /// An enum-typed field; without the key it takes the enum's zero value rather than null.
        /// </summary>
        [JsonProperty("sticker_type")]
        public EnvironmentStickerTypeDto StickerType { get; set; }

        [JsonProperty("license_plate_number")]
        public string LicensePlateNumber { get; set; }

        [JsonProperty("first_name")]
        public string FirstName { get; set; }

        [JsonProperty("last_name")]
        public string LastName { get; set; }

        [JsonProperty("street_name")]
        public string StreetName { get; set; }

        [JsonProperty("house_number")]
        public string HouseNumber { get; set; }

        /// <summary>
        /// Kept apart from HouseNumber so a suffix travels in its own field.
        /// </summary>
        [JsonProperty("house_number_extension")]
        public string HouseNumberExtension { get; set; }

        [JsonProperty("zipcode")]
        public string ZipCode { get; set; }
        
        [JsonProperty("city")]
        public string City { get; set; }

        [JsonProperty("phone_number")]
        public string PhoneNumber { get; set; }

        [JsonProperty("email")]
        public string Email { get; set; }

        [JsonProperty("platform_type")]
        public EnvironmentStickerPlatformTypeDto PlatformType { get; set; }

        /// <summary>
        /// Front and back certificate URLs are separate strings; neither has a default.
        /// </summary>
        [JsonProperty("registration_certificate_front_url")]
        public string RegistrationCertificateFrontUrl { get; set; }

        [JsonProperty("registration_certificate_back_url")]
        public string RegistrationCertificateBackUrl { get; set; }

        [JsonProperty("chassis_number")]
        public string ChassisNumber { get; set; }

        /// <summary>
        /// Nullable so it may be left out, whereas AustriaStickerDurationType, a plain enum, falls
        /// back to its zero member when missing.
        /// </summary>
        [JsonProperty("austria_start_date")]
        public DateTime? AustriaStartDate { get; set; }

        [JsonProperty("austria_sticker_duration_type")]
        public EnvironmentStickerAustriaStickerDurationTypeDto AustriaStickerDurationType { get; set; }
    }
}
