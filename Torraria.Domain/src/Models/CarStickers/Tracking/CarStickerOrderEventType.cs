/*
 * Near-duplicates such as Successful and OrderSucceeded are distinct values rather than aliases,
 * since no member is assigned explicitly.
 */
namespace Torraria.Domain.Models.CarStickers.Tracking
{
    public enum CarStickerOrderEventType
    {
        Begin,
        NoStickerSelected,
        InvalidLicensePlateNumber,
        VehicleIsNotEligibleForSticker,
        Successful,
        Unsuccessful,
        Started,
        LicensePlateNotValid,
        NotEligible,
        PurchaseFailed,
        OrderSucceeded
    }
}
