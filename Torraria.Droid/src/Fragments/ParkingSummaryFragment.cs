/*
 * Shows the parking summary view model as a dialog fragment hosted by the main view model's
 * activity, using the parking summary layout.
 */
using Torraria.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace Torraria.Droid.Fragments
{
    [MvxDialogFragmentPresentation(ActivityHostViewModelType = typeof(MainViewModel))]
    public class ParkingSummaryFragment : BaseDialogFragment<ParkingSummaryViewModel>
    {
        public override int FragmentLayoutID => Resource.Layout.fragment_parking_summary;
    }
}
