/*
 * Inflates the text cell layout with its view model, binds the label text, and drives the arrow's
 * visibility from ClickCommand. Clicks anywhere on the cell invoke that command.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.Views;

namespace Torraria.Droid.Views.MyTorraria.Cells
{
    public class MyTorrariaSectionTextCell : MvxView<IMyTorrariaSectionTextCell>
    {
        public MyTorrariaSectionTextCell(Context context, IAttributeSet attrs, IMyTorrariaSectionTextCell viewModel)
            : base(context, attrs, Resource.Layout.cell_my_torraria_section_text, viewModel)
        {

            BindData();
        }

        private void BindData()
        {
            var label = FindViewById<TextView>(Resource.Id.cell_mfst_label_text);
            var image = FindViewById<ImageView>(Resource.Id.cell_mfst_item_arrow);

            var set = this.CreateBindingSet<MyTorrariaSectionTextCell, IMyTorrariaSectionTextCell>();
            set.Bind(label).To(vm => vm.Text);
            // The arrow's visibility comes from the ClickCommand value itself, through the custom
            // binding name.
            set.Bind(image).For("ViewGoneBinding").To(vm => vm.ClickCommand);
            // Binding on this rather than a child makes the entire cell clickable.
            set.Bind(this).BindClick(vm => vm.ClickCommand);

            set.Apply();
        }
    }
}
