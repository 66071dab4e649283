/*
 * Reads and toggles the user's notification subscription to a vehicle, and leaves storage and the
 * toggle request to the vehicle subscription service. Toggling checks the current state first.
 * Subscribing while push notifications are off asks the user to enable them and returns false if
 * they decline. A toast for the new state is shown before the toggle request is sent, and the
 * method returns what that request returns.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Domain.Models.Notifications;
using Torraria.Services.Services.Contracts;

namespace Torraria.Core.Services
{
    public class VehicleSubscriptionCoreService : IVehicleSubscriptionCoreService
    {
        private readonly IVehicleSubscriptionService _vehicleSubscriptionService;
        private readonly ILicensePlateService _licensePlateService;
        private readonly INotificationsCoreService _notificationsCoreService;
        private readonly IUserDialogService _userDialogService;

        public VehicleSubscriptionCoreService(IVehicleSubscriptionService vehicleSubscriptionService, IUserDialogService userDialogService, ILicensePlateService licensePlateService, INotificationsCoreService notificationsCoreService)
        {
            _vehicleSubscriptionService = vehicleSubscriptionService;
            _licensePlateService = licensePlateService;
            _notificationsCoreService = notificationsCoreService;
            _userDialogService = userDialogService;
        }

        public Task<IList<VehicleSubscription>> GetVehicleSubscriptions(bool refresh = false, bool failSilently = false)
        {
            return _vehicleSubscriptionService.GetVehicleSubscriptions(refresh, failSilently);
        }

        public Task<bool> IsSubscribedToVehicle(string licensePlateNumber)
        {
            return _vehicleSubscriptionService.IsSubscribedToVehicle(licensePlateNumber);
        }

        public async Task<bool> ToggleVehicleSubscription(string licensePlateNumber)
        {
            // Unsubscribing skips the notifications check; only a new subscription needs push
            // notifications turned on.
            var subscribed = await IsSubscribedToVehicle(licensePlateNumber);
            if (!subscribed)
            {
                var pushNotificationsEnabled = await _notificationsCoreService.PushNotificationsEnabled();
                if (!pushNotificationsEnabled)
                {
                    var confirmConfig = new ConfirmConfig()
                    {
                        Title = AppResources.EnableNotifications,
                        Message = AppResources.VehicleSubscriptionInfo,
                        CancelText = AppResources.NoThanks,
                        OkText = AppResources.Sure
                    };

                    var confirm = await _userDialogService.ConfirmAsync(confirmConfig);

                    if (confirm)
                    {
                        await _notificationsCoreService.EnablePushNotifications();
                    }
                    else
                    {
                        // Declining leaves the subscription unchanged and shows no toast.
                        return false;
                    }
                }
            }

            // The label describes the state after the toggle: when the vehicle is currently
            // subscribed, the message says it was unsubscribed, and the other way round.
            var label = subscribed ?
                    string.Format(AppResources.UnsubscribedFromNotificationsFor, _licensePlateService.FormatLicensePlate(licensePlateNumber)) :
                    string.Format(AppResources.SubscribedToNotificationsFor, _licensePlateService.FormatLicensePlate(licensePlateNumber));

            // Only the subscribe toast gets an Info action; tapping it opens an alert explaining
            // vehicle subscriptions.
            var toastConfig = new ToastConfig(label)
            {
                Duration = System.TimeSpan.FromSeconds(3),
                Action = subscribed ? null : new ToastAction {
                    Text = AppResources.Info,
                    Action = () => _userDialogService.Alert(AppResources.VehicleSubscriptionInfo, AppResources.VehicleSubscriptionInfoTitle)
                }
            };

            // The toast is shown before the toggle request runs, so its text depends only on the
            // state read at the start.
            _userDialogService.Toast(toastConfig);

            return await _vehicleSubscriptionService.ToggleVehicleSubscription(licensePlateNumber);
        }
    }
}
