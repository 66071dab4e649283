/*
 * Language option items get cell_language_option. Any other item goes to the base, which throws
 * NotSupportedException naming this selector.
 */
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels;

namespace Torraria.Droid.TemplateSelectors
{
    public class SetLanguageTemplateSelector : TemplateSelector<IListItem>
    {
        protected override int SelectItemViewType(IListItem forItemObject)
        {
            if (forItemObject is ISetLanguageListItemModel)
            {
                return Resource.Layout.cell_language_option;
            }
            return base.SelectItemViewType(forItemObject);
        }
    }
}
