using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels;

namespace Torraria.Core.Features.EnvironmentSticker.ListItemModels.FormInput
{
    /// <summary>
    /// Date picker row of the sticker form.
    /// </summary>
    public interface IEnvironmentStickerDateTimePickerFormListItem : IEnvironmentStickerFormInputListItem, IDateFormListItem
    {
    }
}
