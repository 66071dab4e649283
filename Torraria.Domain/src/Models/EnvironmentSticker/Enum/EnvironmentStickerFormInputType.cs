/*
 * Names each field of the environment sticker form. Values follow declaration order, so inserting
 * a field shifts every later number. Address and AustriaStartDate alias StreetName and
 * AustriaStickerStartDate, values 2 and 13.
 */
namespace Torraria.Domain.Models.EnvironmentSticker.Enum
{
    public enum EnvironmentStickerFormInputType
    {
        FirstName,
        LastName,
        StreetName,
        HouseNumber,
        HouseNumberExtension,
        ZipCode,
        City,
        PhoneNumber,
        Email,
        ChassisNumber,
        RegistrationCertificateFront,
        RegistrationCertificateBack,
        AustriaStickerDurationType,
        AustriaStickerStartDate,
        Description,
        CheckmarkPoints,
        Address = StreetName,
        AustriaStartDate = AustriaStickerStartDate
    }
}
