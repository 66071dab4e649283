/*
 * Maps a license plate validity result to a localized message for display, using one resource
 * string for each case.
 */
using System;
using Torraria.Core.Localization;
using Torraria.Core.Localization.Translations;
using Torraria.Services.Services.Enums;

namespace Torraria.Core.Extensions
{
    public static class LicensePlateValidityExtensions
    {
        public static string Translation(this LicensePlateValidity licensePlateValidity)
        {
            switch (licensePlateValidity)
            {
                // Invalid and PossibleInvalidFormat share a single message, and Valid also has its
                // own resource entry.
                case LicensePlateValidity.InvalidCharacters:
                    return AppResources.LicensePlateErrorInvalidCharacters;

                case LicensePlateValidity.Invalid:
                case LicensePlateValidity.PossibleInvalidFormat:
                    return AppResources.LicensePlateErrorInvalid;

                case LicensePlateValidity.TooLong:
                    return AppResources.LicensePlateErrorTooLong;

                case LicensePlateValidity.TooShort:
                    return AppResources.LicensePlateErrorTooShort;

                case LicensePlateValidity.Valid:
                    return AppResources.LicensePlateErrorValid;
            }

            // An enum value not listed above, such as one cast from an unknown integer, throws
            // instead of returning an empty message.
            throw new NotSupportedException("LicensePlateValidityExtensions.Translation does not support argument licensePlateValidity");
        }
    }
}
