/*
 * Hosts the login flow as an MvvmCross activity bound to LoginBaseViewModel; the login and sign-up
 * fragments name that view model as their host and swap into its content frame.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;

using AndroidX.AppCompat.App;

using Torraria.Core.ViewModels;
using Torraria.Core.ViewModels.Login;

using Google.Android.Material.BottomNavigation;
using Google.Android.Material.Snackbar;

using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace Torraria.Droid.Activities
{
    [MvxActivityPresentation]
    [Activity(
        Theme = "@style/AppTheme",
        LaunchMode = LaunchMode.SingleTop,
        ScreenOrientation = ScreenOrientation.Portrait,
        WindowSoftInputMode = SoftInput.AdjustPan)]
    public class LoginActivity : BaseActivity<LoginBaseViewModel>
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.LoginActivity);
        }
    }
}
