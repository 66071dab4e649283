/*
 * Carries the chosen sticker type and licence plate into EnvironmentStickerViewModel, whose
 * Prepare rejects a null parameter.
 */
using Torraria.Domain.Models.EnvironmentSticker.Enum;

namespace Torraria.Core.Features.EnvironmentSticker.ViewModels
{
    public sealed class EnvironmentStickerViewModelParameter
    {
        public EnvironmentStickerType EnvironmentStickerType { get; set; }
        public string LicensePlateNumber { get; set; }
    }
}
