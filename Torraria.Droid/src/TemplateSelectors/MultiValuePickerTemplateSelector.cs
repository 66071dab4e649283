/*
 * Shows each string in a picker list with cell_multivaluepicker. The view type and the layout id
 * are both that constant, so every row shares one view type.
 */
using MvvmCross.DroidX.RecyclerView.ItemTemplates;

namespace Torraria.Droid.TemplateSelectors
{
    public class MultiValuePickerTemplateSelector : MvxTemplateSelector<string>
    {
        public override int GetItemLayoutId(int fromViewType)
        {
            return Resource.Layout.cell_multivaluepicker;
        }
        protected override int SelectItemViewType(string forItemObject)
        {
            return Resource.Layout.cell_multivaluepicker;
        }
    }
}
