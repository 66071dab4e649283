/*
 * Result returned when the sticker type picker closes. It holds the selected list item, or null
 * when the user cancelled, and the item is fixed at construction.
 */
using Torraria.Core.Features.EnvironmentSticker.ListItemModels;

namespace Torraria.Core.Features.EnvironmentSticker.ViewModels.SetEnvironmentStickerType
{
    public sealed class SetEnvironmentStickerTypeViewModelResult
    {
        public SetEnvironmentStickerTypeViewModelResult(IEnvironmentStickerTypeListItem environmentStickerTypeListItem)
        {
            EnvironmentStickerTypeListItem = environmentStickerTypeListItem;
        }

        public IEnvironmentStickerTypeListItem EnvironmentStickerTypeListItem { get; }
    }
}
