/*
 * Handles a general push notification whose payload can name a page to open, a car plate, and
 * cache keys to clear. Both the tap path and the receive path first clear the car report cache for
 * the plate and every listed cache and preference key. A tap then shows an alert, tries URI
 * navigation, or falls back to the car report. A receipt with the app in the foreground shows a
 * five-second toast whose button runs the whole tap path.
 */
using Acr.UserDialogs;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models.Notifications;
using Torraria.Dto.PushNotifications;
using Torraria.Services.Caching;
using Torraria.Services.Services.Contracts;
using MvvmCross.Base;
using MvvmCross.Navigation;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Torraria.Core.Notifications
{
    internal class StandardNotificationHandler : NotificationHandler
    {
        /// <summary>
        /// Replaced on each Handle call. The toast action reads it when tapped, not when the toast
        /// is created.
        /// </summary>
        private StandardPushNotification _standardNotification;
        private readonly IMvxNavigationService _mvxNavigationService;
        private readonly INotificationService _notificationService;
        private readonly ICarService _carService;
        private readonly IUserDialogService _userDialogService;
        private readonly ICarReportNavigationService _carReportNavigationService;
        private readonly ICache _cache;
        private readonly IPreferencesCache _preferencesCache;

        public override string NotificationName => "standard_notification";

        public StandardNotificationHandler(IMvxNavigationService mvxNavigationService,
            INotificationService notificationService,
            ICarService carService,
            IUserDialogService userDialogService,
            ICarReportNavigationService carReportNavigationService,
            IMvxMainThreadAsyncDispatcher mvxMainThreadAsyncDispatcher,
            ICache cache,
            IPreferencesCache preferencesCache) : base(mvxMainThreadAsyncDispatcher)
        {
            _mvxNavigationService = mvxNavigationService;
            _notificationService = notificationService;
            _carService = carService;
            _userDialogService = userDialogService;
            _carReportNavigationService = carReportNavigationService;
            _cache = cache;
            _preferencesCache = preferencesCache;
        }

        protected override void DeserializeJson(string json)
        {
            _standardNotification = Newtonsoft.Json.JsonConvert.DeserializeObject<StandardPushNotification>(json);
        }

        protected override async Task NotificationClicked()
        {
            await Task.Delay(200);
            UpdateData();

            if (!string.IsNullOrEmpty(_standardNotification.NavigateToPageOnClick))
            {
                // The Alert key shows the body in a dialog instead of navigating. Nothing returns
                // after the dialog, so a payload with both the Alert key and a plate also opens
                // that car report once the dialog is closed.
                if (_standardNotification.NavigateToPageOnClick == ViewNavigationKeys.Alert)
                {
                    await _userDialogService.AlertAsync(_standardNotification.Body, _standardNotification.Title);
                }
                else
                {
                    try
                    {
                        if (await _mvxNavigationService.Navigate("mvx://" + _standardNotification.NavigateToPageOnClick))
                        {
                            return;
                        }
                    }
                    catch (Exception)
                    {

                    }
                }
            }

            if (!string.IsNullOrEmpty(_standardNotification.LicensePlateNumber))
            {
                await _carReportNavigationService.NavigateToCarReport(_standardNotification.LicensePlateNumber, false);
            }
        }

        protected override Task NotificationReceived(bool appInForeground)
        {
            UpdateData();

            if (appInForeground)
            {
                var toast = new ToastConfig(_standardNotification.Title)
                {
                    Duration = TimeSpan.FromSeconds(5),
                    Action = new ToastAction()
                    {
                        Action = async () => await NotificationClicked(),
                        Text = AppResources.View
                    }
                };
                _userDialogService.Toast(toast);
            }
            return Task.FromResult(true);
        }

        private void UpdateData()
        {
            _carService.RemoveCarReportCache(_standardNotification.LicensePlateNumber);
            // The null-conditional compare skips a missing list, because null == true is false. An
            // empty list also gives false from Any.
            if (_standardNotification.EmptyCacheKeysList?.Any() == true)
            {
                foreach (var emptyCacheKey in _standardNotification.EmptyCacheKeysList)
                {
                    _cache.Remove(emptyCacheKey);
                }
            }

            if (_standardNotification.EmptyPreferenceCacheKeysList?.Any() == true)
            {
                foreach (var emptyCacheKey in _standardNotification.EmptyPreferenceCacheKeysList)
                {
                    _preferencesCache.Remove(emptyCacheKey);
                }
            }
        }
    }
}
