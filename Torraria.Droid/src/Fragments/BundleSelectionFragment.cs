/*
 * Dialog fragment for bundle selection, hosted by the main view model's activity. It supplies only
 * its layout resource and leaves all behavior to the base dialog fragment.
 */
using Android.OS;
using Android.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Torraria.Core.ViewModels;
using Torraria.Core.ViewModels.Bundles;

namespace Torraria.Droid.Fragments
{
    [MvxDialogFragmentPresentation(ActivityHostViewModelType = typeof(MainViewModel))]
    public class BundleSelectionFragment : BaseDialogFragment<BundleSelectionViewModel>
    {

        #region Properties

        public override int FragmentLayoutID => Resource.Layout.fragment_bundleSelection;

        #endregion



    }
}
