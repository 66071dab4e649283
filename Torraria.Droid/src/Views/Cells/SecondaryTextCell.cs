/*
 * Shows the list item's Text in the single textView of the cell_secondary_text layout, bound
 * through MvvmCross when the cell is built.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using Torraria.Core.ViewModels.ListItemModels.Contracts;
using MvvmCross.Binding.BindingContext;

namespace Torraria.Droid.Views.Cells
{
    public class SecondaryTextCell : MvxView<ISecondaryTextListItem>
    {
        public SecondaryTextCell(Context context, IAttributeSet attrs, ISecondaryTextListItem viewModel) : base(context, attrs, Resource.Layout.cell_secondary_text, viewModel)
        {
            BindData();
        }

        /// <summary>
        /// The binding set is created and applied once, from the constructor, and holds only the
        /// Text mapping.
        /// </summary>
        private void BindData()
        {
            TextView textView = FindViewById<TextView>(Resource.Id.textView);

            MvxFluentBindingDescriptionSet<SecondaryTextCell, ISecondaryTextListItem> set = this.CreateBindingSet<SecondaryTextCell, ISecondaryTextListItem>();
            set.Bind(textView).For(v => v.Text).To(vm => vm.Text);

            set.Apply();
        }
    }
}
