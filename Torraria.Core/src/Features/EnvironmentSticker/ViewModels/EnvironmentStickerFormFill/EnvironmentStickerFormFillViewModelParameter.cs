/*
 * Input passed to the form fill view model's Prepare, which uses StickerType to choose the form
 * and passes LicensePlateNumber on to it.
 */
using Torraria.Domain.Models.EnvironmentSticker.Enum;

namespace Torraria.Core.Features.EnvironmentSticker.ViewModels.EnvironmentStickerFormFill
{
    public sealed class EnvironmentStickerFormFillViewModelParameter
    {
        public string LicensePlateNumber { get; set; }
        public EnvironmentStickerType StickerType { get; set; }
    }
}
