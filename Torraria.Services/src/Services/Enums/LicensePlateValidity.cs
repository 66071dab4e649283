/*
 * Possible outcomes of checking a license plate string.
 */
namespace Torraria.Services.Services.Enums
{
    public enum LicensePlateValidity
    {
        TooLong,
        TooShort,
        InvalidCharacters,
        Invalid,
        Valid,
        PossibleInvalidFormat,
        /// <summary>
        /// ValidForSearch has the same value as Valid, so the two compare equal and cannot both be
        /// case labels in one switch.
        /// </summary>
        ValidForSearch = Valid
    }
}
