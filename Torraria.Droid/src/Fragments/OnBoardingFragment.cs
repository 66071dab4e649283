/*
 * Sets up the onboarding screen. It lists five pages, each pairing a fragment type with its page
 * view model and taking its title from that model. It hands the pages to a state pager adapter
 * using the child fragment manager and reports each selected page back to the page view model. The
 * close button is bound to the command that ends onboarding.
 */
using System;
using System.Collections.Generic;

using Android.OS;
using Android.Views;
using Android.Widget;

using AndroidX.ViewPager.Widget;

using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

using Torraria.Core.ViewModels;
using Torraria.Core.ViewModels.OnBoarding;
using Torraria.Droid.Helpers;

namespace Torraria.Droid.Fragments
{
    /// <summary>
    /// First-run onboarding: the five page fragments in a pager, in the order
    /// OnBoardingPageViewModel numbers them, and a button that closes onboarding.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, false)]
    public class OnBoardingFragment : BaseFragment<OnBoardingViewModel>
    {
        public override int FragmentLayoutID => Resource.Layout.fragment_onboarding;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The view returned by the base call is not used; BaseView is what this method
            // returns.
            base.OnCreateView(inflater, container, savedInstanceState);

            var pageViewModel = ViewModel.OnBoardingPageViewModel;
            // List order is page order: position 0 is the car report page, and position 4 is the
            // parking page.
            var pages = new List<MvxFragmentStatePagerAdapter.FragmentInfo>
            {
                Page(typeof(OnBoardingCarReportFragment), pageViewModel.CarReportOnBoardingViewModel),
                Page(typeof(OnBoardingPremiumFragment), pageViewModel.PremiumOnBoardingViewModel),
                Page(typeof(OnBoardingMyTorrariaFragment), pageViewModel.MyTorrariaOnBoardingViewModel),
                Page(typeof(OnBoardingNotificationsFragment), pageViewModel.NotificationsOnBoardingViewModel),
                Page(typeof(OnBoardingParkingFragment), pageViewModel.ParkingOnBoardingViewModel)
            };

            var viewPager = BaseView.FindViewById<ViewPager>(Resource.Id.view_pager);
            viewPager.Adapter = new MvxFragmentStatePagerAdapter(Activity, ChildFragmentManager, pages);
            // e.Position indexes this same list, so swiping to position 2 passes
            // MyTorrariaOnBoardingViewModel to SetCurrentIndex.
            viewPager.PageSelected += (sender, e) => pageViewModel.SetCurrentIndex(pages[e.Position].ViewModel);

            var set = this.CreateBindingSet<OnBoardingFragment, OnBoardingViewModel>();
            set.Bind(BaseView.FindViewById<Button>(Resource.Id.close_onboarding_button)).To(vm => vm.CloseOnBoardingCommand);
            set.Apply();

            return BaseView;
        }

        /// <summary>
        /// The same view model instance serves as the page title source and as the fragment's view
        /// model in the adapter.
        /// </summary>
        private static MvxFragmentStatePagerAdapter.FragmentInfo Page(Type fragmentType, PageViewModel viewModel)
            => new MvxFragmentStatePagerAdapter.FragmentInfo { FragmentType = fragmentType, Title = viewModel.OnBoardingTitle, ViewModel = viewModel };
    }
}
