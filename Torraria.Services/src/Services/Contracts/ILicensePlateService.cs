/*
 * Declares license plate checks that return LicensePlateValidity, formatting, extracting a plate
 * from text, and a combined format-and-check that returns bool.
 */
using Torraria.Services.Services.Enums;

namespace Torraria.Services.Services.Contracts
{
    public interface ILicensePlateService
    {
        LicensePlateValidity IsValidLicensePlate(string licensePlate);

        LicensePlateValidity IsPossibleValidLicensePlate(string licensePlate);

        string FormatLicensePlate(string number);

        string ExtractLicensePlate(string text);

        bool FormatAndCheckIsValidLicensePlate(string licensePlate);
    }
}
