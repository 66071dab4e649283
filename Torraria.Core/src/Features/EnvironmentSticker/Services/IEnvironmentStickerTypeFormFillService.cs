/*
 * Returns the form fill view model for a given environment sticker type; that view model also has
 * CanUseViewModel, which takes the same enum.
 */
using Torraria.Core.Features.EnvironmentSticker.ViewModels.EnvironmentStickerFormFillType;
using Torraria.Domain.Models.EnvironmentSticker.Enum;

namespace Torraria.Core.Features.EnvironmentSticker.Services
{
    public interface IEnvironmentStickerTypeFormFillService
    {
        IEnvironmentStickerFormFillTypeViewModel GetViewModel(EnvironmentStickerType environmentStickerType);
    }
}
