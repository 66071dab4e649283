using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;

using Torraria.Core.Services.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Core.ViewModels;

using MvvmCross;
using MvvmCross.Platforms.Android.Presenters.Attributes;

using Newtonsoft.Json;

namespace Torraria.Droid.Activities
{
    /// <summary>
    /// The launcher, in which the app start runs, and the host of MainViewModel: every fragment
    /// presented for MainViewModel goes into its content_frame or flatContentFrameLayout. SingleTop
    /// keeps the one instance when a tapped notification opens it again.
    /// </summary>
    [MvxActivityPresentation]
    [Activity(
        MainLauncher = true,
        Theme = "@style/AppTheme",
        LaunchMode = LaunchMode.SingleTop,
        ScreenOrientation = ScreenOrientation.Portrait,
        WindowSoftInputMode = SoftInput.AdjustPan)]
    [IntentFilter(new[] { Intent.ActionView }, Categories = new[] { Intent.CategoryDefault, Intent.CategoryBrowsable }, DataScheme = "torraria")]
    public class MainActivity : BaseActivity<MainViewModel>
    {
        private Intent _newIntent;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // The layout must provide content_frame and flatContentFrameLayout.
            SetContentView(Resource.Layout.MainActivity);
            CacheNotificationData(Intent);
            HandleLink(Intent);
        }

        protected override void OnNewIntent(Intent intent)
        {
            base.OnNewIntent(intent);
            // The app has started already, so the tapped notification is handled at once.
            if (CacheNotificationData(intent))
                Mvx.IoCProvider.Resolve<INotificationHandlerService>().HandleCachedNotification();
            // Its link waits for OnResume, when the fragments and dialogs have started again and subscribed.
            _newIntent = intent;
        }

        protected override void OnResume()
        {
            base.OnResume();
            HandleLink(_newIntent);
            _newIntent = null;
        }

        /// <summary>A return link into the app (payment, parking account, sticker, car report) goes to the deep link service.</summary>
        private static void HandleLink(Intent intent)
        {
            if (intent?.Action == Intent.ActionView && !string.IsNullOrEmpty(intent.DataString))
                Mvx.IoCProvider.Resolve<IDeepLinkService>().DeepLinkUrl(intent.DataString);
        }

        /// <summary>
        /// A tapped notification opens this activity with its data (see FirebaseMessagingService);
        /// the data waits until the app start has finished.
        /// </summary>
        private static bool CacheNotificationData(Intent intent)
        {
            var json = intent?.GetStringExtra("NotificationData");
            if (json == null) return false;
            Mvx.IoCProvider.Resolve<INotificationHandlerService>()
                .CacheNotificationForAfterAppStartup(JsonConvert.DeserializeObject<Dictionary<string, string>>(json));
            return true;
        }
    }
}
