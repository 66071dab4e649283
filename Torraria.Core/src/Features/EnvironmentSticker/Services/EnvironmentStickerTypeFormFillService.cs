/*
 * Picks the sticker-type form view model that handles a given sticker type. It does this by asking
 * each registered view model in list order whether it can handle that type.
 */
using Torraria.Domain.Models.EnvironmentSticker.Enum;
using Torraria.Core.Features.EnvironmentSticker.ViewModels.EnvironmentStickerFormFillType;
using System.Collections.Generic;
using System.Linq;

namespace Torraria.Core.Features.EnvironmentSticker.Services
{
    internal sealed class EnvironmentStickerTypeFormFillService : IEnvironmentStickerTypeFormFillService
    {
        private readonly IList<IEnvironmentStickerFormFillTypeViewModel> _environmentStickerTypeFormFillViewModels;

        public EnvironmentStickerTypeFormFillService(IList<IEnvironmentStickerFormFillTypeViewModel> environmentStickerTypeFormFillViewModels)
        {
            _environmentStickerTypeFormFillViewModels = environmentStickerTypeFormFillViewModels;
        }

        /// <summary>
        /// Returns the first view model whose CanUseViewModel accepts the type, so list order
        /// decides when several match. It returns null when none match or the list is empty.
        /// </summary>
        public IEnvironmentStickerFormFillTypeViewModel GetViewModel(EnvironmentStickerType environmentStickerType) => _environmentStickerTypeFormFillViewModels
            .FirstOrDefault(x => x.CanUseViewModel(environmentStickerType));
    }
}
