/*
 * Carries the licence plate number into the sticker selection screen, whose Prepare rejects a null
 * parameter.
 */
namespace Torraria.Core.Features.EnvironmentSticker.ViewModels.EnvironmentStickerSelection
{
    public sealed class EnvironmentStickerSelectionViewModelParameter
    {
        public string LicensePlateNumber { get; set; }
    }
}
