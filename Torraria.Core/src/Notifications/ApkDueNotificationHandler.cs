/*
 * Handles the apk_due push notification. The base class runs one of two paths on the main thread.
 * On a tap, the notification cache is cleared and the notifications list opens. On receipt, that
 * car's report cache and the notification cache are cleared. If the app is in the foreground, a
 * toast is also shown whose button opens the same list.
 */
using Acr.UserDialogs;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels;
using Torraria.Domain.Models.Notifications;
using Torraria.Services.Services.Contracts;
using MvvmCross.Base;
using MvvmCross.Navigation;
using System;
using System.Threading.Tasks;

namespace Torraria.Core.Notifications
{
    internal class ApkDueNotificationHandler : NotificationHandler
    {
        private readonly IMvxNavigationService _mvxNavigationService;
        private readonly INotificationService _notificationService;
        private readonly ICarService _carService;
        private readonly IUserDialogService _userDialogService;

        public ApkDueNotificationHandler(IMvxNavigationService mvxNavigationService,
            INotificationService notificationService,
            ICarService carService,
            IUserDialogService userDialogService,
            IMvxMainThreadAsyncDispatcher mvxMainThreadAsyncDispatcher) : base(mvxMainThreadAsyncDispatcher)
        {
            _mvxNavigationService = mvxNavigationService;
            _notificationService = notificationService;
            _carService = carService;
            _userDialogService = userDialogService;
        }

        public override string NotificationName => "apk_due_notification";

        /// <summary>
        /// Set by DeserializeJson at the start of each Handle call. Both callbacks read it,
        /// including the toast button if it is tapped later.
        /// </summary>
        ApkDuePushNotification _apkDueNotification;
        protected override void DeserializeJson(string json)
        {
            _apkDueNotification = Newtonsoft.Json.JsonConvert.DeserializeObject<ApkDuePushNotification>(json);
        }

        protected override async Task NotificationClicked()
        {
            await Task.Delay(200);
            _notificationService.DeleteNotificationCache();
            await _mvxNavigationService.Navigate<NotificationsViewModel>();
        }

        protected override Task NotificationReceived(bool appInForeground)
        {
            // Uses the plate from the payload, so DeserializeJson must have run first. Both caches
            // are cleared whether or not a toast is shown.
            _carService.RemoveCarReportCache(_apkDueNotification.LicensePlateNumber);
            _notificationService.DeleteNotificationCache();

            if (appInForeground)
            {
                var toast = new ToastConfig(_apkDueNotification.Body)
                {
                    Action = new ToastAction()
                    {
                        Action = NavigateToNotifications,
                        Text = AppResources.View
                    }
                };
                _userDialogService.Toast(toast);
            }
            return Task.FromResult(true);
        }

        /// <summary>
        /// Returns void so it fits the toast action. The navigation task is not awaited.
        /// </summary>
        void NavigateToNotifications() => _mvxNavigationService.Navigate<NotificationsViewModel>();
    }
}
