/*
 * Gives one row both the environment sticker form input type and the generic picker members: hint,
 * selected item name and open command.
 */
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels;
using Torraria.Domain.Models.EnvironmentSticker.Enum;

namespace Torraria.Core.Features.EnvironmentSticker.ListItemModels.FormInput
{
    public interface IEnvironmentStickerPickerFormInputListItem : IEnvironmentStickerFormInputListItem, IPickerFormInputListItem
    {
        /// <summary>
        /// The new modifier hides the inherited FormInputType of the same type; an implementation
        /// that implements both explicitly could hold two different values.
        /// </summary>
        new EnvironmentStickerFormInputType FormInputType { get; set; }
    }
}
