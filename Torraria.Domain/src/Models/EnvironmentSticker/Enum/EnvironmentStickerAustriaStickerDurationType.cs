/*
 * Values 0, 10, 20 and 30 are codes, not day counts, since TwoMonths is 20; the last four names
 * are aliases.
 */
namespace Torraria.Domain.Models.EnvironmentSticker.Enum
{
    public enum EnvironmentStickerAustriaStickerDurationType
    {
        None = 0,
        TenDays = 10,
        TwoMonths = 20,
        OneYear = 30,
        Days10 = TenDays,
        Months2 = TwoMonths,
        Year1 = OneYear,
        NotSelected = None,
    }
}
