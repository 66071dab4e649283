using System;
using Torraria.Domain.Models.EnvironmentSticker.Enum;

namespace Torraria.Domain.Models.EnvironmentSticker
{
    /// <summary>
    /// Order of an environment sticker as filled in on the form; the Austria fields only matter for
    /// that sticker type.
    /// </summary>
    public sealed class OrderEnvironmentStickerRequest : FunctionRequest
    {
        public EnvironmentStickerType StickerType { get; set; }

        public string LicensePlateNumber { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string StreetName { get; set; }

        public string HouseNumber { get; set; }

        public string HouseNumberExtension { get; set; }

        public string ZipCode { get; set; }

        public string City { get; set; }

        public string PhoneNumber { get; set; }

        public string Email { get; set; }

        public EnvironmentStickerPlatformType PlatformType { get; set; }

        //! Local paths of the registration certificate photos, uploaded before ordering
        public string FrontRegistrationCertificatePath { get; set; }

        public string BackRegistrationCertificatePath { get; set; }

        //! Links of the uploaded registration certificate photos
        public string RegistrationCertificateFrontUrl { get; set; }

        public string RegistrationCertificateBackUrl { get; set; }

        public string ChassisNumber { get; set; }

        public DateTime? AustriaStartDate { get; set; }

        public EnvironmentStickerAustriaStickerDurationType AustriaStickerDurationType { get; set; }
    }
}
