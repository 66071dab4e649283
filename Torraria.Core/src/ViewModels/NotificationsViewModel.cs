/*
 * Presents the user's notifications as a list of cells, each built from a Notification and sorted
 * newest first. Cells are rebuilt only in SetNotificationCells, which runs on the first Initialize
 * and whenever a CacheUpdateMessage for the notifications cache key arrives. Refresh and
 * TabSelected just ask the service to fetch again. Selecting a cell routes by its Type to a
 * kilometer check, a cost-of-ownership form, a browser, a car report or an alert, and then marks
 * it read. Delete, mark-all-read and enable-push commands act after confirmation or
 * optimistically, and call Refresh when the service reports failure.
 */
using System.Threading.Tasks;
using Acr.UserDialogs;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using System.Linq;
using System.Collections.Generic;
using Torraria.Core.ViewModels.KilometerChecks;
using Torraria.Core.ViewModels.ListItemModels.NotificationListItemModels;
using Torraria.Core.ViewModels.ListItemModels.NotificationListItemModels.Contracts;
using Torraria.Core.ViewModels.TotalCostOfOwnerships;
using Torraria.Domain.Models.Notifications;
using Torraria.Services.Messages;
using Torraria.Services.Services.Contracts;
using Xamarin.Essentials;
using Torraria.Settings;

namespace Torraria.Core.ViewModels
{
    public class NotificationsViewModel : NavigationViewModel
    {
        private bool hasEnabledPushNotifications;
        private IList<INotificationCell> notificationCells;
        /// <summary>
        /// Domain notifications from the last load. Cells are matched back to them by Id when
        /// marking read or deleting.
        /// </summary>
        private IList<Notification> _notifications;
        private readonly INotificationService _notificationService;
        private readonly IUserDialogService _userDialogService;
        private readonly ICarReportNavigationService _carReportService;
        private readonly IMvxMessenger _mvxMessenger;
        private readonly ITotalCostOfOwnershipService _totalCostOfOwnershipService;
        private readonly IKilometerCheckService _kilometerCheckService;
        private readonly INotificationsCoreService _notificationsCoreService;
        /// <summary>
        /// Stops repeated Initialize calls from reloading the list.
        /// </summary>
        private bool _initialized = false;

        public override string Title => AppResources.Notifications;

        public string NoNotificationsLabel => AppResources.NoNotifications;

        /// <summary>
        /// False while the list is null or empty, and true as soon as any cell has IsRead false.
        /// </summary>
        public bool UnreadNotifications => NotificationCells?.Any(nc => nc.IsRead==false) ?? false;

        public bool HasEnabledPushNotifications
        {
            get => hasEnabledPushNotifications;
            set
            {
                if (hasEnabledPushNotifications == value) return;
                hasEnabledPushNotifications = value;
                RaisePropertyChanged(() => HasEnabledPushNotifications);
            }
        }

        public IList<INotificationCell> NotificationCells
        {
            get => notificationCells;
            set
            {
                // The static Equals is a reference comparison for these lists, so assigning the
                // same instance raises nothing. That is why DeleteNotification reassigns a copy.
                if (Equals(NotificationCells, value)) return;
                notificationCells = value;
                // UnreadNotifications is derived from the cells, so it is raised together with the
                // list.
                RaisePropertyChanged(()=> UnreadNotifications);
                RaisePropertyChanged(() => NotificationCells);
            }
        }

        public string DeleteLabel => AppResources.Delete;

        public string EnableNotificationsLabel => AppResources.EnableNotifications;

        public IMvxAsyncCommand<INotificationCell> DeleteNotificationCommand { get; }

        public IMvxAsyncCommand<INotificationCell> NotificationSelectedCommand { get; }
        public IMvxAsyncCommand<INotificationCell> NotificationEditCommand { get; }

        public IMvxAsyncCommand EnablePushNotificationsCommand { get; }

        public IMvxAsyncCommand MarkAllReadCommand { get; }

        public NotificationsViewModel(IMvxNavigationService mvxNavigationService, 
            IMvxLogProvider mvxLogProvider, 
            INotificationService notificationService, 
            IUserDialogService userDialogService, 
            ICarReportNavigationService carReportService, 
            IMvxMessenger mvxMessenger,
            ITotalCostOfOwnershipService totalCostOfOwnershipService,
            IKilometerCheckService kilometerCheckService,
            INotificationsCoreService notificationsCoreService
        ) : base(mvxLogProvider, mvxNavigationService)
        {
            _notificationService = notificationService;
            _userDialogService = userDialogService;
            _carReportService = carReportService;
            _mvxMessenger = mvxMessenger;
            _totalCostOfOwnershipService = totalCostOfOwnershipService;
            _kilometerCheckService = kilometerCheckService;
            _notificationsCoreService = notificationsCoreService;
            NotificationSelectedCommand = new MvxAsyncCommand<INotificationCell>(NotificationSelected);
            DeleteNotificationCommand = new MvxAsyncCommand<INotificationCell>(DeleteNotification);
            // Passes false so the user is asked to confirm before everything is marked read.
            MarkAllReadCommand = new MvxAsyncCommand(async () => await MarkAllRead(false));
            NotificationEditCommand = new MvxAsyncCommand<INotificationCell>(NotificationEdit);
            EnablePushNotificationsCommand = new MvxAsyncCommand(EnablePushNotifications);

            // The token is registered with the base class. The handler is what keeps the cells and
            // labels current after construction.
            AddSubscriptionToken(_mvxMessenger.Subscribe<CacheUpdateMessage>(OnCacheUpdateMessage));
        }

        public override async Task Initialize()
        {

            // Only the first call loads. Later calls return immediately.
            if (!_initialized)
            {
                _initialized = true;
                await SetNotificationCells();
            }
        }

        protected override async Task Refresh(bool refreshCache = false)
        {
            // The result is discarded and no cells are rebuilt here.
            await _notificationService.GetNotifications(refreshCache);
        }

        private async Task SetNotificationCells()
        {
            // Always fetches with refresh true. A null result becomes an empty list so the Select
            // below and the later Id lookups still work.
            _notifications = await _notificationService.GetNotifications(refresh: true);
            if (_notifications == null)
            {
                _notifications = new List<Notification>();
            }
            // Each cell's action button opens that notification's ButtonUrl. OfType casts to the
            // interface, and DateSent ordering puts the newest first.
            NotificationCells = _notifications.Select(n=>new NotificationCell(n)
            {
                ActionButtonText = AppResources.GoTo,
                ActionButtonCommand = new MvxAsyncCommand(async () => await OpenUrl(n))
            }).OfType<INotificationCell>().OrderByDescending(n => n.DateSent).ToList();
            await RaisePropertyChanged("UnreadNotifications");
            // The push-enabled flag is re-read on every rebuild.
            HasEnabledPushNotifications = await _notificationsCoreService.PushNotificationsEnabled();
        }

        private async Task OpenUrl(Notification notification)
        {
            // With a null or empty ButtonUrl nothing happens, and the notification is not marked
            // read either.
            if (!string.IsNullOrEmpty(notification.ButtonUrl))
            {
                await Browser.OpenAsync(notification.ButtonUrl);
                // Looks up the Id in the last loaded list. If it is no longer there,
                // FirstOrDefault passes null to the service.
                await _notificationService.UpdateNotificationAsRead(_notifications.FirstOrDefault(n=>n.Id == notification.Id));
            }
        }

        private async Task NotificationSelected(INotificationCell notificationCell)
        {
            // Types are matched exactly, and the two purchase types take precedence over any
            // ButtonUrl or plate on the cell.
            if (notificationCell.Type == "Kilometer_Check_Purchase")
            {
                var kmCheck = await _kilometerCheckService.GetKilometerCheck(notificationCell
                    .LicensePlateNumber);
                // With no stored check for the plate, the user is sent to the car report instead.
                if(kmCheck == null)
                    await _carReportService.NavigateToCarReport(notificationCell.LicensePlateNumber);
                else
                    await NavigationService.Navigate<KmCheckViewModel,
                        KmCheckViewModelParameter>(new KmCheckViewModelParameter(kmCheck));
            }
            else if (notificationCell.Type == "Tco_Purchase")
            {
                // Opens the form with the Id of the first existing TCO for the plate, or null when
                // the service returns none or null.
                var tcos = await _totalCostOfOwnershipService.GetTotalCostOfOwnerships(notificationCell.LicensePlateNumber, false);
                await NavigationService.Navigate<TcoPurchaseFormFillViewModel, TcoPurchaseFormFillViewModelParameter>(
                    new TcoPurchaseFormFillViewModelParameter(notificationCell.LicensePlateNumber, tcos?.FirstOrDefault()?.Id));
            }
            else if (!string.IsNullOrEmpty(notificationCell.ButtonUrl))
            {
                // URL first, then plate, then a plain alert built from the message and title.
                await Browser.OpenAsync(notificationCell.ButtonUrl);
            }
            else if (!string.IsNullOrEmpty(notificationCell.LicensePlateNumber))
            {
                await _carReportService.NavigateToCarReport(notificationCell.LicensePlateNumber);
            }
            else
            {
                await _userDialogService.AlertAsync(notificationCell.Message, notificationCell.Title);
            }
            // Runs after every branch, so any selection marks the notification read.
            await _notificationService.UpdateNotificationAsRead(_notifications.FirstOrDefault(n=>n.Id == notificationCell.Id));
        }

        private async Task DeleteNotification(INotificationCell notificationCell)
        {
            // Removes in place, then copies with ToList. Without the new reference the setter
            // would see the same list and raise no change, so the view would keep showing the
            // cell.
            if (NotificationCells.Contains(notificationCell))
            {
                NotificationCells.Remove(notificationCell);
                NotificationCells = NotificationCells.ToList();
            }
            // The cell is removed before the service call. If no matching notification exists or
            // the delete fails, Refresh asks the service for notifications again with refreshCache
            // false.
            Notification notificationToDelete = _notifications.FirstOrDefault(n => n.Id == notificationCell.Id);
            if (notificationToDelete == null)
            {
                await Refresh();
                return;
            }
            bool deleted = await _notificationService.DeleteNotification(notificationToDelete);
            if (!deleted)
            {
                await Refresh();
            }
        }

        /// <summary>
        /// Public so callers can pass true and skip the confirmation dialog.
        /// </summary>
        public async Task MarkAllRead(bool forceMarkAllRead)
        {
            if (!forceMarkAllRead)
            {
                ConfirmConfig confirmConfig = new ConfirmConfig
                {
                    Title = AppResources.MarkAllRead,
                    Message = AppResources.ConfirmMarkAllRead,
                    CancelText = AppResources.Cancel,
                    OkText = AppResources.Okay
                };
                bool confirmed = await _userDialogService.ConfirmAsync(confirmConfig);
                if (!confirmed)
                {
                    return;
                }
            }
            
            // Assumes the cells have been loaded, since a foreach over null throws. Cells are
            // flagged read and seen locally before the service is told.
            foreach (INotificationCell notificationCell in NotificationCells)
            {
                notificationCell.IsRead = true;
                notificationCell.IsSeen = true;
            }
            // If the service reports failure, Refresh asks it for the notifications again.
            var markedAsRead = await _notificationService.UpdateAllNotificationsAsRead();
            if (!markedAsRead)
            {
                await Refresh();
            }
        }

        /// <summary>
        /// Editing a notification means deleting it, but only after the user confirms.
        /// </summary>
        private async Task NotificationEdit(INotificationCell notificationCell)
        {
            ConfirmConfig confirmConfig = new ConfirmConfig
            {
                Title = AppResources.Delete,
                Message = AppResources.DeleteThisNotification,
                CancelText = AppResources.Cancel,
                OkText = AppResources.Delete
            };
            var confirmed = await _userDialogService.ConfirmAsync(confirmConfig);
            if (confirmed)
            {
                await DeleteNotification(notificationCell);
            }
        }

        private async Task EnablePushNotifications()
        {
            // Re-reads the real state first, so an already enabled device only gets an alert.
            HasEnabledPushNotifications = await _notificationsCoreService.PushNotificationsEnabled();
            if (HasEnabledPushNotifications)
            {
                await _userDialogService.AlertAsync(AppResources.NotificationsEnabled);
            }
            else
            {
                ConfirmConfig confirmConfig = new ConfirmConfig
                {
                    Title = AppResources.EnableNotifications,
                    Message = AppResources.EnableNotificationsReason,
                    CancelText = AppResources.NoThanks,
                    OkText = AppResources.Sure
                };
                var confirmed = await _userDialogService.ConfirmAsync(confirmConfig);
                if (!confirmed)
                {
                    return;
                }
                // Runs only after the user agrees. The flag is not re-read afterwards.
                await _notificationsCoreService.EnablePushNotifications();
            }
        }
        /// <summary>
        /// Ignores the selection flag and does nothing.
        /// </summary>
        public void ViewSelected(bool isSelected)
        {
            
        }

        

        /// <summary>
        /// Raises the push flag without re-reading it, then asks the service for fresh
        /// notifications and discards the result.
        /// </summary>
        public async Task TabSelected()
        {
            await RaisePropertyChanged("HasEnabledPushNotifications");
            await _notificationService.GetNotifications(refresh: true);
        }

        /// <summary>
        /// Handles three cache keys and ignores any others. Work runs through Task.Run so the
        /// handler returns without waiting. A language change re-raises the localized labels, a
        /// notifications update rebuilds the cells, and an unread-count update re-raises
        /// UnreadNotifications.
        /// </summary>
        private void OnCacheUpdateMessage(CacheUpdateMessage cacheUpdateMessage)
        {
            if (cacheUpdateMessage.CacheKey == Config.CurrentLanguageCacheKey)
            {
                Task.Run(async () => { await RaisePropertyChanged("NoNotificationsLabel"); await RaisePropertyChanged("Title"); });
            }
            else if (cacheUpdateMessage.CacheKey == Config.NotificationsCacheKey)
            {
                Task.Run(SetNotificationCells);
            }
            else if (cacheUpdateMessage.CacheKey == Config.NewNotificationsCountCacheKey)
            {
                Task.Run(async () => { await RaisePropertyChanged("UnreadNotifications"); });
            }
        }
    }
}
