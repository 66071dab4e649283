/*
 * Shows ParkingMyDetailsViewModel in the main content frame with its own layout. The fragment is
 * added to the back stack, fades in and out, and asks for a toolbar back button.
 */
using Android.Runtime;
using Torraria.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace Torraria.Droid.Fragments.Parking
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true, AddToBackStack = true, EnterAnimation = Resource.Animation.abc_fade_in, ExitAnimation = Resource.Animation.abc_fade_out)]
    public class ParkingMyDetailsFragment : BaseFragment<ParkingMyDetailsViewModel>
    {
        public override int FragmentLayoutID => Resource.Layout.Parking_ParkingMyDetailsView;
        public override bool ShowToolbarBackButton => true;
    }
}
