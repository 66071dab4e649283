using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using MvvmCross;
using MvvmCross.Navigation;
using Torraria.Core.ViewModels;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models;
using Torraria.Droid.Fragments;
using Torraria.Dto.Subscriptions;
using Torraria.Settings;
using Xamarin.Essentials;

namespace Torraria.Droid.PlatformServices
{
    /// <summary>
    /// Android side of the app actions shared code asks for. Other apps (store, dialer, mail) are
    /// opened by URI through Essentials' Browser; there is no App Store receipt on Android.
    /// </summary>
    public class AppPlatformService : IAppPlatform
    {
        /// <summary>
        /// The tab bar's menu id for each Config tab index; there is no parking tab, so that index
        /// selects nothing.
        /// </summary>
        private static readonly Dictionary<int, int> TabMenuIds = new Dictionary<int, int>
        {
            { Config.TabIndexSearch, Resource.Id.tab_torraria },
            { Config.TabIndexProfile, Resource.Id.tab_my_profile },
            { Config.TabIndexMyCar, Resource.Id.tab_my_cars },
            { Config.TabIndexNotifications, Resource.Id.tab_alerts }
        };

        public Platform Platform => Platform.Android;

        public string PackageName => Application.Context.PackageName;

        public string Version => typeof(AppPlatformService).Assembly.GetName().Version.ToString(3);

        public Task NavigateToNotificationsTab() => NavigateToTab(Config.TabIndexNotifications);

        public Task NavigateToTab(int index)
        {
            // The bottom bar has no parking tab: parking shows over the tabs instead.
            if (index == Config.TabIndexParking) return Mvx.IoCProvider.Resolve<IMvxNavigationService>().Navigate<ParkingViewModel>();
            return TabMenuIds.TryGetValue(index, out var menuId) ? TabsRootFragment.SetSelectedTab(menuId) : Task.CompletedTask;
        }

        /// <summary>
        /// Opens the app's page in the Play Store.
        /// </summary>
        public void RequestAppReview()
        {
            Browser.OpenAsync("market://details?id=" + PackageName, BrowserLaunchMode.External);
        }

        /// <summary>
        /// The browser runs as its own app on Android; the user leaves it with back.
        /// </summary>
        public Task CloseBrowser() => Task.CompletedTask;

        public string GetReceiptData() => null;

        public async Task<bool> LaunchApp(string uri)
        {
            await Browser.OpenAsync(uri, BrowserLaunchMode.External);
            return true;
        }

        /// <summary>
        /// The push token comes with FirebaseMessagingService.OnNewToken, which registers it
        /// itself; here the channel is left empty.
        /// </summary>
        public Task<AzureNotificationHubRegistrationRequestDto> GetAzureNotificationHubRegistrationRequest()
        {
            return Task.FromResult(new AzureNotificationHubRegistrationRequestDto { NotificationPlatform = NotificationPlatformDto.Fcm });
        }

        public Task<bool> PushNotificationsEnabled()
        {
            return Task.FromResult(NotificationManager.FromContext(Application.Context).AreNotificationsEnabled());
        }

        /// <summary>
        /// Android before 13 shows no permission prompt for notifications.
        /// </summary>
        public bool HasAskedForNotificationPermission() => false;

        /// <summary>
        /// The location and app settings screens of the system: the device has none to open.
        /// </summary>
        public void EnableLocationProvider()
        {
        }

        public void GrantLocationPermission()
        {
        }

        /// <summary>
        /// Android before 13 has no prompt: the system's notification settings for the app open.
        /// </summary>
        public Task EnablePushNotifications()
        {
            Application.Context.StartActivity(new Android.Content.Intent(Android.Provider.Settings.ActionAppNotificationSettings)
                .PutExtra(Android.Provider.Settings.ExtraAppPackage, PackageName).AddFlags(Android.Content.ActivityFlags.NewTask));
            return Task.CompletedTask;
        }

        /// <summary>
        /// Store transactions to finish exist on iOS only.
        /// </summary>
        public Task FinishAllTransactions() => Task.CompletedTask;

        public async Task<bool> PlacePhoneCall(string phoneNumber)
        {
            await Browser.OpenAsync("tel:" + phoneNumber, BrowserLaunchMode.External);
            return true;
        }

        public Task SendEmail(string email) => Browser.OpenAsync("mailto:" + email, BrowserLaunchMode.External);
    }
}
