/*
 * Reports whether push notifications are enabled and turns them on through the platform layer.
 * When permission was already requested once, it first shows instructions for enabling them.
 */
using Acr.UserDialogs;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Domain.Contracts;
using System.Threading.Tasks;

namespace Torraria.Core.Services
{
    public class NotificationsCoreService : INotificationsCoreService
    {
        private readonly IAppPlatform _appPlatform;
        private readonly IUserDialogService _userDialogService;

        public NotificationsCoreService(
            IAppPlatform appPlatform,
            IUserDialogService userDialogService)
        {
            _appPlatform = appPlatform;
            _userDialogService = userDialogService;
        }

        public async Task<bool> PushNotificationsEnabled()
        {
            return await _appPlatform.PushNotificationsEnabled();
        }

        /// <summary>
        /// Returns at once if notifications are already on. If the platform says permission was
        /// asked for before, the instruction alert is awaited before the platform enable call; on a
        /// first request, the platform call runs directly.
        /// </summary>
        public async Task EnablePushNotifications()
        {
            if (await PushNotificationsEnabled())
            {
                return;
            }

            if (_appPlatform.HasAskedForNotificationPermission())
            {
                var confirmConfig = new AlertConfig
                {
                    Title = AppResources.EnableNotifications,
                    Message = AppResources.EnableNotificationsInstructions,
                    OkText = AppResources.Okay
                };
                await _userDialogService.AlertAsync(confirmConfig);
            }
            await _appPlatform.EnablePushNotifications();
        }
    }
}
