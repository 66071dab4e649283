/*
 * Renders a delete-account row: after the base view is built from its layout and view model,
 * BindData looks up a title, a message view and a button, binds their text to the model's Title,
 * Message and ButtonText, and lets the button trigger DeleteAccountCommand.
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
    public class MyTorrariaSectionDeleteAccountCell : MvxView<IMyTorrariaSectionDeleteAccountCell>
    {
        public MyTorrariaSectionDeleteAccountCell(Context context, IAttributeSet attrs, IMyTorrariaSectionDeleteAccountCell viewModel)
            : base(context, attrs, Resource.Layout.CELL_MYFINNIK_DELETEACCOUNT, viewModel)
        {
            BindData();
        }

        void BindData()
        {
            var title = FindViewById<TextView>(Resource.Id.txtDeleteAccount);
            var message = FindViewById<TextView>(Resource.Id.btnUp);
            var button = FindViewById<Button>(Resource.Id.btnDelete);

            var set = this.CreateBindingSet<MyTorrariaSectionDeleteAccountCell, IMyTorrariaSectionDeleteAccountCell>();
            set.Bind(title).To(vm => vm.Title);
            set.Bind(message).To(vm => vm.Message);
            // The Text target must be named here because a button's default MvvmCross binding
            // target is its click, which the next line uses.
            set.Bind(button).For(v => v.Text).To(vm => vm.ButtonText);
            set.Bind(button).To(vm => vm.DeleteAccountCommand);
            set.Apply();
        }
    }
}
