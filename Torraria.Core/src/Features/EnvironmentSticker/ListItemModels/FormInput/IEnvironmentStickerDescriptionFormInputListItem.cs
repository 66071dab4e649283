using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Contracts;

namespace Torraria.Core.Features.EnvironmentSticker.ListItemModels.FormInput
{
    /// <summary>
    /// Read-only description row of the sticker form.
    /// </summary>
    public interface IEnvironmentStickerDescriptionFormInputListItem : IEnvironmentStickerFormInputListItem, IDescriptionFormInputListItem
    {
    }
}
