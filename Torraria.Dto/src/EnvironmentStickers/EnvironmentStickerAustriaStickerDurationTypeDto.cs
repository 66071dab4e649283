/*
 * Austrian sticker durations, spaced by tens; None, 0, is the default.
 */
namespace Torraria.Dto.EnvironmentStickers
{
    public enum EnvironmentStickerAustriaStickerDurationTypeDto
    {
        None = 0,
        TenDays = 10,
        TwoMonths = 20,
        OneYear = 30
    }
}
