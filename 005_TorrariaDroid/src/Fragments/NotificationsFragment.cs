using Torraria.Core.ViewModels;

namespace Torraria.Droid.Fragments
{
    /// <summary>
    /// Notifications tab inside AlertsFragment; its view model is supplied by the pager page.
    /// </summary>
    public class NotificationsFragment : BaseFragment<NotificationsViewModel>
    {
        #region Properties

        public override int FragmentLayoutID => Resource.Layout.fragment_notifications;

        #endregion
    }
}
