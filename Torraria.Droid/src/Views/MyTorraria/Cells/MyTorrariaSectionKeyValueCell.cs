/*
 * Shows a key/value row in a My Torraria section. The constructor passes the key-value layout and
 * view model to the base view. BindData then binds the key and value texts, a named state on the
 * image, and the click of the whole row through one binding set.
 */
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Widget;

using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.BindingContext;

using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;

namespace Torraria.Droid.Views.MyTorraria.Cells
{
    public class MyTorrariaSectionKeyValueCell : MvxView<IMyTorrariaSectionKeyValueCell>
    {
        public MyTorrariaSectionKeyValueCell(Context context, IAttributeSet attrs, 
            IMyTorrariaSectionKeyValueCell viewModel) : base(
                context, attrs, 
                Resource.Layout.sectionMyTorrariaKeyValueCell, viewModel)
        {
            BindData();
        }
        private void BindData()
        {
            var textViewKey = FindViewById<TextView>(Resource.Id.textViewKey);
            var textViewValue = FindViewById<TextView>(Resource.Id.textViewValue);
            var imageView = FindViewById<ImageView>(Resource.Id.imageView);
            
            var set = this.CreateBindingSet<MyTorrariaSectionKeyValueCell, IMyTorrariaSectionKeyValueCell>();

            set.Bind(textViewKey).For(v => v.Text)
                .To(vm => vm.Key);

            set.Bind(textViewValue).For(v => v.Text)
                .To(vm => vm.Value);

            // The target is given by name, so it is resolved only at run time, and a misspelt name
            // is not caught when compiling; the image's state follows ClickCommand rather than a
            // property of its own.
            set.Bind(imageView).For("ViewGoneBinding")
                .To(vm => vm.ClickCommand);

            // The click is bound on the cell itself, so tapping anywhere in the row runs
            // ClickCommand.
            set.Bind(this).For(v => v.BindClick())
                .To(vm => vm.ClickCommand);

            set.Apply();

        }
    }
}
