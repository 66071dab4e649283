using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels.Contracts;

namespace Torraria.Core.Features.EnvironmentSticker.ListItemModels.FormInput
{
    /// <summary>
    /// Text entry row of the sticker form.
    /// </summary>
    public interface IEnvironmentStickerTextFormInputListItem : IEnvironmentStickerFormInputListItem, ITextFormInputListItem
    {
    }
}
