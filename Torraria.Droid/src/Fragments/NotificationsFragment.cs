using MvvmCross.Platforms.Android.Presenters.Attributes;
using Torraria.Core.ViewModels;

namespace Torraria.Droid.Fragments
{
    /// <summary>
    /// Notifications tab inside AlertsFragment; its view model is supplied by the pager page.
    /// Navigated to (a tapped APK push), it shows over the tabs.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true, AddToBackStack = true, EnterAnimation = Resource.Animation.abc_fade_in, ExitAnimation = Resource.Animation.abc_fade_out)]
    public class NotificationsFragment : BaseFragment<NotificationsViewModel>
    {
        #region Properties

        public override int FragmentLayoutID => Resource.Layout.fragment_notifications;

        #endregion
    }
}
