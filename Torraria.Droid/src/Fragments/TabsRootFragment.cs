/*
 * Hosts the app's five main sections as pages of a view pager and ties them to a bottom navigation
 * bar. OnCreateView builds the pager and the tab list from the same child view models in the same
 * order, so a menu item's position in _tabs is the page index it selects. A badge on the alerts
 * item is bound to the new-notification count, and tab titles are reread when the view model's
 * Language changes. A static reference to the bar lets SetSelectedTab switch tabs from outside the
 * instance. OnDestroyView detaches the handlers and clears the tab list and both bar references.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.ViewPager.Widget;
using Torraria.Core.ViewModels;
using Torraria.Core.ViewModels.Contracts;
using Torraria.Droid.Converters;
using Torraria.Droid.Features.Automarkt.AutomarktAdverts.Fragments;
using Torraria.Droid.Helpers;
using Torraria.Droid.Views;
using Google.Android.Material.BottomNavigation;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace Torraria.Droid.Fragments
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true, EnterAnimation = Resource.Animation.abc_popup_enter, ExitAnimation = Resource.Animation.abc_popup_exit)]
    public partial class TabsRootFragment : BaseFragment<TabsRootViewModel>
    {
        /// <summary>
        /// Pairs each bottom navigation menu id with its view model. The list order must match the
        /// pager pages, because NavigationItemSelected uses the list index as the page index.
        /// </summary>
        private readonly List<Tuple<int, ITabbedViewModel>> _tabs = new List<Tuple<int, ITabbedViewModel>>();
        private TextView _notificationBadgeTextView;
        private View _notificationBadgeView;
        
        /// <summary>
        /// Kept static so that SetSelectedTab can reach the current bar without an instance. It is
        /// set in SetupBottomNavigation and cleared in OnDestroyView.
        /// </summary>
        private static BottomNavigationView TabsRootBottomNavigationView { get; set; }
        
        private TabsRootBottomNavigationView _tabsRootBottomNavigationView;
        private ViewPager _viewPager;
        
        public override int FragmentLayoutID => Resource.Layout.TabsRootFragment;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            SetViewPager();
            SetupBottomNavigation();

            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            ViewModel.InitializeViewModelsCommand.Execute();
            
            return BaseView;
        }

        private void SetViewPager()
        {
            _viewPager = BaseView.FindViewById<ViewPager>(Resource.Id.view_pager);
            
            // If the layout has no pager, no adapter or page handler is set, and
            // NavigationItemSelected then returns early.
            if (_viewPager == null) return;

            var viewPagerFragmentTypes = new List<MvxFragmentStatePagerAdapter.FragmentInfo>
            {
                new MvxFragmentStatePagerAdapter.FragmentInfo
                {
                    FragmentType = typeof(CarSearchFragment),
                    Title = ViewModel.CarSearchViewModel.Title,
                    ViewModel = ViewModel.CarSearchViewModel
                },
                new MvxFragmentStatePagerAdapter.FragmentInfo
                {
                    FragmentType = typeof(AutomarktFragment),
                    Title = ViewModel.AutomarktViewModel.Title,
                    ViewModel = ViewModel.AutomarktViewModel
                },
                new MvxFragmentStatePagerAdapter.FragmentInfo
                {
                    FragmentType = typeof(MyTorrariaFragment),
                    Title = ViewModel.MyTorrariaViewModel.Title,
                    ViewModel = ViewModel.MyTorrariaViewModel
                },
                new MvxFragmentStatePagerAdapter.FragmentInfo
                {
                    FragmentType = typeof(MyCarFragment),
                    Title = ViewModel.MyCarViewModel.Title,
                    ViewModel = ViewModel.MyCarViewModel
                },
                new MvxFragmentStatePagerAdapter.FragmentInfo
                {
                    FragmentType = typeof(AlertsFragment),
                    Title = ViewModel.AlertsViewModel.Title,
                    ViewModel = ViewModel.AlertsViewModel
                }
            };

            _viewPager.Adapter = new MvxFragmentStatePagerAdapter(Activity, ChildFragmentManager, viewPagerFragmentTypes);
            _viewPager.PageSelected += ViewPagerPageSelected;

            // With five pages the farthest page is four away, which is within the limit of five,
            // so every section fragment stays alive while the user switches tabs.
            _viewPager.OffscreenPageLimit = 5;
        }

        private void SetupBottomNavigation()
        {
            if (_tabsRootBottomNavigationView == null)
                _tabsRootBottomNavigationView = BaseView.FindViewById<TabsRootBottomNavigationView>(Resource.Id.tab_root_bottomNavigationView);

            if (_tabsRootBottomNavigationView != null)
            {
                _tabsRootBottomNavigationView.BottomNavigationView.NavigationItemSelected += NavigationItemSelected;

                TabsRootBottomNavigationView = _tabsRootBottomNavigationView.BottomNavigationView;
                _tabsRootBottomNavigationView?.SetMenuItem(Resource.Menu.tabs_main);
            }
                
            // These follow the pager order: tab_torraria is 0, tab_automarkt 1, tab_my_profile 2,
            // tab_my_cars 3 and tab_alerts 4.
            AddTab(Resource.Id.tab_torraria, ViewModel.CarSearchViewModel);
            AddTab(Resource.Id.tab_automarkt, ViewModel.AutomarktViewModel);
            AddTab(Resource.Id.tab_my_profile, ViewModel.MyTorrariaViewModel);
            AddTab(Resource.Id.tab_my_cars, ViewModel.MyCarViewModel);
            AddTab(Resource.Id.tab_alerts, ViewModel.AlertsViewModel);

            SetNotificationBadge();
        }
        
        private void SetNotificationBadge()
        {
            var navItems = _tabsRootBottomNavigationView;

            if (navItems != null)
            {
                // The badge layout is inflated without a parent and added to the alerts item's
                // view. If that item view is not found, the method returns before the bindings
                // below are made.
                var bottomNavItemView = navItems.FindViewById<BottomNavigationItemView>(Resource.Id.tab_alerts);
                var inflater = LayoutInflater.From(Activity);
                _notificationBadgeView = inflater?.Inflate(Resource.Layout.TabsNotificationCircle, null, false);
                _notificationBadgeTextView = _notificationBadgeView?.FindViewById<TextView>(Resource.Id.notificationBadgeTextView);

                if (bottomNavItemView == null) return;
                bottomNavItemView.AddView(_notificationBadgeView);
            }

            var set = this.CreateBindingSet<TabsRootFragment, TabsRootViewModel>();
            set.Bind(_notificationBadgeTextView).To(vm => vm.NewNotificationsCount);
            // The badge's visibility follows the same count through GoneIfNullValueConverter,
            // while the text view shows the count itself.
            set.Bind(_notificationBadgeView).For(v => v.Visibility).To(vm => vm.NewNotificationsCount)
                .WithConversion<GoneIfNullValueConverter>();
            set.Apply();
        }

        private void AddTab(int menuId, ITabbedViewModel tabbedViewModel)
        {
            if (_tabsRootBottomNavigationView.BottomNavigationView.Menu.FindItem(menuId) is IMenuItem menuItem)
               menuItem.SetTitle(new Java.Lang.String(tabbedViewModel.Title));
            
            _tabs.Add(new Tuple<int, ITabbedViewModel>(menuId, tabbedViewModel));
        }

        private void NavigationItemSelected(object sender, BottomNavigationView.NavigationItemSelectedEventArgs e)
        {
            // Returns unless the event carries an item and both the pager and the static bar
            // exist.
            if (!(e?.Item != null && _tabs != null && _viewPager != null) || TabsRootBottomNavigationView == null) return;
            // A tap on the item that is already selected leaves the pager as it is.
            if (e.Item.ItemId == TabsRootBottomNavigationView.SelectedItemId) return;
           
            
            var tab = _tabs.FirstOrDefault(tab => tab?.Item1 == e.Item.ItemId);

            if (tab == null) return;

            // Example: tapping tab_my_cars finds the fourth pair, index 3, and smoothly scrolls
            // the pager to MyCarFragment unless that page is already showing.
            var index = _tabs.IndexOf(tab);

            if (_viewPager.CurrentItem != index)
                _viewPager.SetCurrentItem(index, true);
        }

        /// <summary>
        /// Lets other code switch tabs by menu id. It does nothing when no bar is shown or when the
        /// id is already selected.
        /// </summary>
        public static async Task SetSelectedTab(int id)
        {
            if (TabsRootBottomNavigationView == null) return;
            if (TabsRootBottomNavigationView.SelectedItemId == id) return;

            // After the 500 ms wait the static bar is read again, because the view may have been
            // destroyed in the meantime and OnDestroyView sets it to null.
            await Task.Delay(500);
            var navigationView = TabsRootBottomNavigationView;
            if (navigationView == null) return;
            // Setting SelectedItemId makes the bar select the item as a tap would, which raises
            // NavigationItemSelected and moves the pager.
            navigationView.SelectedItemId = id;
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a Language change triggers this, and each tab's title is then reread from its
            // view model.
            if (e.PropertyName != nameof(ViewModel.Language)) return;

            SetTabTitle(Resource.Id.tab_torraria, ViewModel.CarSearchViewModel.Title);
            SetTabTitle(Resource.Id.tab_automarkt, ViewModel.AutomarktViewModel.Title);
            SetTabTitle(Resource.Id.tab_my_cars, ViewModel.MyCarViewModel.Title);
            SetTabTitle(Resource.Id.tab_my_profile, ViewModel.MyTorrariaViewModel.Title);
            SetTabTitle(Resource.Id.tab_alerts, ViewModel.AlertsViewModel.Title);
        }

        private void SetTabTitle(int menuId, string title)
        {
            if (_tabsRootBottomNavigationView.BottomNavigationView.Menu.FindItem(menuId) is IMenuItem menuItem)
                menuItem.SetTitle(new Java.Lang.String(title));
        }
        
        public override void OnDestroyView()
        {
            try
            {
                // Each removal checks for null because the view parts may never have been found.
                // Any exception is swallowed, so the references are still cleared.
                if (ViewModel != null) ViewModel.PropertyChanged -= ViewModel_PropertyChanged;

                if (_tabsRootBottomNavigationView != null)
                    _tabsRootBottomNavigationView.BottomNavigationView.NavigationItemSelected -= NavigationItemSelected;

                if (_viewPager != null)
                    _viewPager.PageSelected -= ViewPagerPageSelected;
            }
            catch (Exception)
            {
                // ignored
            }

            _viewPager = null;
            // The tabs are added again with the next view, so a page selection finds each tab once.
            _tabs.Clear();
            // Clearing the static bar makes SetSelectedTab do nothing until a new view sets it
            // again.
            TabsRootBottomNavigationView = null;
            _tabsRootBottomNavigationView = null;
            base.OnDestroyView();
        }
    }
}
