/*
 * Binds ParkingOnBoardingViewModel to the manage-parking onboarding layout, and declares no
 * presentation attribute of its own.
 */
using Torraria.Core.ViewModels.OnBoarding;
using Torraria.Droid.Fragments;

namespace Torraria.Droid.Fragments
{
    public class OnBoardingParkingFragment : BaseFragment<ParkingOnBoardingViewModel>
    {
        public override int FragmentLayoutID => Resource.Layout.OnBoarding_ManageParkingView;
    }
}
