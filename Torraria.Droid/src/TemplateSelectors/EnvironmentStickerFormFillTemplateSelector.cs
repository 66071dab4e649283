using Torraria.Core.Features.EnvironmentSticker.ListItemModels.FormInput;
using Torraria.Core.ViewModels.ListItemModels.Contracts;

namespace Torraria.Droid.TemplateSelectors
{
    /// <summary>
    /// The sticker order form: its checkmark points, pickers (options and photos) and date take
    /// their own cells; text and description rows are laid out as in the other forms.
    /// </summary>
    public class EnvironmentStickerFormFillTemplateSelector : FormFillTemplateSelector
    {
        protected override int SelectItemViewType(IListItem forItemObject)
        {
            if (forItemObject is IEnvironmentStickerCheckmarkPointFormInputListItem)
                return Resource.Layout.cell_environment_sticker_checkmark;
            if (forItemObject is IEnvironmentStickerPickerFormInputListItem)
                return Resource.Layout.cell_environment_sticker_picker;
            if (forItemObject is IEnvironmentStickerDateTimePickerFormListItem)
                return Resource.Layout.cell_environment_sticker_date;

            return base.SelectItemViewType(forItemObject);
        }
    }
}
