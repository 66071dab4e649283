/*
 * Describes one selectable environment sticker type in a list, with its display name, icon and a
 * link for more information; every property is settable.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Domain.Models.EnvironmentSticker.Enum;
using Torraria.Dto;

namespace Torraria.Core.Features.EnvironmentSticker.ListItemModels
{
    public interface IEnvironmentStickerTypeListItem : IListItem
    {
        EnvironmentStickerType StickerType { get; set; }

        string MoreInformationUrl { get; set; }

        string StickerDisplayName { get; set; }

        TorrariaIcon StickerIcon { get; set; }
    }
}
