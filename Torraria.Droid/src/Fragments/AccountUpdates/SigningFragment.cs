/*
 * Hosts the sign-in and sign-up pages in one ViewPager on the main content frame, with a toolbar
 * back button. After the base view is created, the pager gets a state adapter built on the child
 * fragment manager. Each page takes its title and child view model from this fragment's view
 * model. The pages find this pager through their parent's view to switch between each other.
 */
using System.Collections.Generic;

using Android.OS;
using Android.Views;

using AndroidX.ViewPager.Widget;

using MvvmCross.Platforms.Android.Presenters.Attributes;

using Torraria.Core.ViewModels;
using Torraria.Core.ViewModels.AccountUpdates;
using Torraria.Droid.Helpers;
using Torraria.Droid.Fragments.AccountUpdates;


namespace Torraria.Droid.Fragments.AccountUpdates
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.flatContentFrameLayout, AddToBackStack = true, EnterAnimation = Resource.Animation.mvx_open_in, ExitAnimation = Resource.Animation.mvx_open_out)]
    public class SigningFragment : BaseFragment<SigningViewModel>
    {
        #region Properties

        public override int FragmentLayoutID => Resource.Layout.fragment_account_updates_signing;

        public override bool ShowToolbarBackButton => true;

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
            var viewPager = BaseView.FindViewById<ViewPager>(Resource.Id.signing_pager);
            // With no pager in the layout, the adapter step is skipped and the view is returned
            // without pages.
            if (viewPager is null)
                return;

            // List order fixes the indices the pages scroll to: 0 is sign-in and 1 is sign-up.
            var pages = new List<MvxFragmentStatePagerAdapter.FragmentInfo>
                {
                    new MvxFragmentStatePagerAdapter.FragmentInfo
                    {
                        FragmentType = typeof(SignInFragment),
                        Title = ViewModel.SignInViewModel.Title,
                        ViewModel = ViewModel.SignInViewModel
                    },

                    new MvxFragmentStatePagerAdapter.FragmentInfo
                    {
                        FragmentType = typeof(SignUpFragment),
                        Title = ViewModel.SignUpViewModel.Title,
                        ViewModel = ViewModel.SignUpViewModel
                    }
                };

            // Using ChildFragmentManager makes the pages child fragments of this one, which lets
            // them reach signing_pager through ParentFragment.View.
            viewPager.Adapter = new MvxFragmentStatePagerAdapter(Activity, ChildFragmentManager, pages);
        }

        #endregion
    }
}
