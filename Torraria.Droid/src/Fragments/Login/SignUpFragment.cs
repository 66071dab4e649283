/*
 * Shows the sign-up form in the login activity; it only names its layout and turns on the toolbar
 * back button, leaving the rest to the base fragment.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using AndroidX.SwipeRefreshLayout.Widget;

using Torraria.Core.ViewModels;
using Torraria.Core.ViewModels.Login;

using Google.Android.Material.Tabs;

using MvvmCross.Binding.BindingContext;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;

namespace Torraria.Droid.Fragments.Login
{
    /// <summary>
    /// Uses the same slide animations and back-stack entry as the login fragment, so Back from
    /// sign-up returns to the screen before it.
    /// </summary>
    [MvxFragmentPresentation(
        typeof(LoginBaseViewModel),
        Resource.Id.contentFrame,
        EnterAnimation = Resource.Animation.slide_in,
        ExitAnimation = Resource.Animation.slide_out,
        AddToBackStack = true)]
    public class SignUpFragment : BaseFragment<SignupViewModel>
    {
        public override int FragmentLayoutID => Resource.Layout.Signup;

        public override bool ShowToolbarBackButton => true;
    }
}
