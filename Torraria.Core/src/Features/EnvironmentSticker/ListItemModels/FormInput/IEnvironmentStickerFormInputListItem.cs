/*
 * Adds an environment sticker form input type to the generic form input row, so rows in one list
 * can be told apart by kind.
 */
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Contracts;
using Torraria.Domain.Models.EnvironmentSticker.Enum;

namespace Torraria.Core.Features.EnvironmentSticker.ListItemModels.FormInput
{
    public interface IEnvironmentStickerFormInputListItem : IFormInputListItem
    {
        EnvironmentStickerFormInputType FormInputType { get; set; }
    }
}
