/*
 * Alerts screen with two tabs, notifications then news feed, held in a ViewPager tied to a
 * TabLayout. The pager's state adapter uses the child fragment manager and takes each page's title
 * and view model from this fragment's view model. On each page change, both child view models are
 * told whether they are now the selected one.
 */
using System.Collections.Generic;

using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

using AndroidX.ViewPager.Widget;

using Google.Android.Material.Tabs;

using Torraria.Core.ViewModels;
using Torraria.Droid.Helpers;


namespace Torraria.Droid.Fragments
{
    public class AlertsFragment : BaseFragment<AlertsViewModel>
    {
        #region Properties

        public override int FragmentLayoutID => Resource.Layout.fragment_alerts;

        #endregion

        #region View methods

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            SetViewPager();

            return BaseView;
        }

        #endregion

        #region View pager

        private void SetViewPager()
        {
            var viewPager = BaseView.FindViewById<ViewPager>(Resource.Id.alerts_content);
            if (viewPager is null)
                return;

            var pages = new List<MvxFragmentStatePagerAdapter.FragmentInfo>
                {
                    new MvxFragmentStatePagerAdapter.FragmentInfo
                    {
                        FragmentType = typeof(NotificationsFragment),
                        Title = ViewModel.NotificationsViewModel.Title,
                        ViewModel = ViewModel.NotificationsViewModel
                    },
                    new MvxFragmentStatePagerAdapter.FragmentInfo
                    {
                        FragmentType = typeof(NewsFeedFragment),
                        Title = ViewModel.NewsFeedViewModel.Title,
                        ViewModel = ViewModel.NewsFeedViewModel
                    }
                };

            viewPager.Adapter = new MvxFragmentStatePagerAdapter(Activity, ChildFragmentManager, pages);
            viewPager.PageSelected += OnPageSelected;

            var tabLayout = BaseView.FindViewById<TabLayout>(Resource.Id.alerts_tabs);
            // SetupWithViewPager fills the tabs from the adapter and uses the page titles as tab
            // labels.
            tabLayout.SetupWithViewPager(viewPager);
        }

        #endregion

        #region Page selection

        private void OnPageSelected(object sender, ViewPager.PageSelectedEventArgs e)
        {
            // Both pages are told their state on every change. For position 1, notifications gets
            // false and news feed gets true. The event fires only on changes, so the initial page
            // 0 is not reported through this handler.
            ViewModel.NotificationsViewModel.ViewSelected(e.Position == 0);
            ViewModel.NewsFeedViewModel.ViewSelected(e.Position == 1);
        }

        #endregion
    }
}
