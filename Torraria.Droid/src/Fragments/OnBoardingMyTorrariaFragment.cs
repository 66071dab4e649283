/*
 * Binds MyTorrariaOnBoardingViewModel to the shared fragment_onboarding_base layout, inflated and
 * bound through BaseFragment.
 */
using Torraria.Core.ViewModels.OnBoarding;

namespace Torraria.Droid.Fragments
{
    public class OnBoardingMyTorrariaFragment : BaseFragment<MyTorrariaOnBoardingViewModel>
    {
        public override int FragmentLayoutID => Resource.Layout.fragment_onboarding_base;
    }
}
