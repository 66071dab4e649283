/*
 * Notifications onboarding page that only supplies its layout resource.
 */
using Torraria.Core.ViewModels.OnBoarding;

namespace Torraria.Droid.Fragments
{
    public class OnBoardingNotificationsFragment : BaseFragment<NotificationsOnBoardingViewModel>
    {
        public override int FragmentLayoutID => Resource.Layout.fragment_onboarding_notifications;
    }
}
