/*
 * Renders one check row of a list: the constructor hands the layout resource and view model to the
 * MvvmCross base view, then BindData wires a text view to the model's Text and a checkbox to its
 * Selected flag.
 */
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Widget;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.ViewModels;

namespace Torraria.Droid.Views.MyTorraria.Cells
{
    public class MyTorrariaSectionCheckCell : MvxView<IMyTorrariaSectionCheckCell>
    {
        public MyTorrariaSectionCheckCell(Context context, IAttributeSet attrs, IMyTorrariaSectionCheckCell viewModel)
            : base(context, attrs, Resource.Layout.CELL_MYFINNIK_CHECK, viewModel)
        {
            BindData();
        }

        void BindData()
        {
            var textView = FindViewById<TextView>(Resource.Id.txtcheck);
            var checkBox = FindViewById<CheckBox>(Resource.Id.myTorrariaCheckBox);

            var set = this.CreateBindingSet<MyTorrariaSectionCheckCell, IMyTorrariaSectionCheckCell>();
            set.Bind(textView).To(vm => vm.Text);
            // Checked is named explicitly so that the checkbox's checked state, and not its label,
            // follows Selected.
            set.Bind(checkBox).For(v => v.Checked).To(vm => vm.Selected);
            set.Apply();
        }
    }
}
