/*
 * Base for MvvmCross dialog fragments whose view model is both an MvxViewModel and an IViewModel.
 * A subclass supplies only a layout id, and OnCreateView inflates that layout with bindings to the
 * view model.
 */
using Android.OS;
using Torraria.Core.ViewModels.Contracts;

using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Views.Fragments;
using MvvmCross.ViewModels;

namespace Torraria.Droid.Fragments
{
    public abstract class BaseDialogFragment<T> : MvxDialogFragment<T> where T : MvxViewModel, IViewModel
    {
        public abstract int FragmentLayoutID { get; }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);
            // The base call's return value is ignored. The bound layout is inflated with a null
            // parent, so it is not attached here and the returned view becomes the dialog's
            // content.
            return this.BindingInflate(FragmentLayoutID, null);
        }
    }
}
