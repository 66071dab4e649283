/*
 * Checkout screen for CheckoutViewModel, placed in MainViewModel's content frame on the back stack
 * with fade animations and a back button. Apart from BaseFragment's binding, its only work is to
 * bring the bottom_sheet view to the front on each resume so it draws above its sibling views.
 * OnCreateView and OnDestroyView only call the base.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Torraria.Core.ViewModels;
using Torraria.Core.ViewModels.Checkout;
using Torraria.Droid.Animations;
using Torraria.Droid.Extensions;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace Torraria.Droid.Fragments
{
    [MvxFragmentPresentation(typeof(Core.ViewModels.MainViewModel), Resource.Id.content_frame, true, AddToBackStack = true, EnterAnimation = Resource.Animation.abc_fade_in, ExitAnimation = Resource.Animation.abc_fade_out)]
    public class CheckoutFragment : BaseFragment<CheckoutViewModel>
    {
        public override int FragmentLayoutID => Resource.Layout.fragment_checkout;

        public override bool ShowToolbarBackButton => true;

        public override void OnResume()
        {
            base.OnResume();

            // OnResume runs after OnCreateView, so BaseView is set here. The layout is expected to
            // contain a bottom_sheet LinearLayout.
            var sheet = BaseView.FindViewById<LinearLayout>(Resource.Id.bottom_sheet);
            sheet.BringToFront();
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            
            return view;
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
        }
    }
}
