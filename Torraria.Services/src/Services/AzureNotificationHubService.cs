/*
 * Keeps the device's push-notification registration in step with the cached device token.
 * Messenger subscriptions react to that cache key: before it changes, the registration for the old
 * token is deleted; after it changes, a registration request is built from the platform and
 * registered. Each registration stores the push channel and a UTC timestamp in preferences, and
 * UpdateRegistrationIfExpired compares that timestamp with a configured number of days. When a
 * deletion fails, its token is stored under a separate key and reused as the push channel if the
 * platform request has none.
 */
using System;
using System.Threading.Tasks;
using Torraria.Domain.Contracts;
using Torraria.Dto.Subscriptions;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Messages;
using Torraria.Settings;
using MvvmCross.Plugin.Messenger;

namespace Torraria.Services.Services
{
	public class AzureNotificationHubService : IAzureNotificationHubService
	{
		private readonly IAzureNotificationHubClient _azureNotificationHubClient;
		private readonly IPreferencesCache _preferencesCache;
		private readonly IAppPlatform _appPlatform;
		/// <summary>
		/// The tokens are kept in fields because MvvmCross drops a subscription once its token is
		/// garbage collected, so these keep both handlers alive for the service's lifetime.
		/// </summary>
		private readonly MvxSubscriptionToken _subscriptionCacheUpdateMessage;
		private readonly MvxSubscriptionToken _subscriptionCacheWillUpdateMessage;

		public AzureNotificationHubService(IAzureNotificationHubClient azureNotificationHubClient, IPreferencesCache preferencesCache,
			IAppPlatform appPlatform, IMvxMessenger mvxMessenger)
		{
			_azureNotificationHubClient = azureNotificationHubClient;
			_preferencesCache = preferencesCache;
			_appPlatform = appPlatform;
			_subscriptionCacheUpdateMessage = mvxMessenger.Subscribe<CacheUpdateMessage>(OnCacheUpdateMessage);
			_subscriptionCacheWillUpdateMessage = mvxMessenger.Subscribe<CacheWillUpdateMessage>(OnCacheWillUpdateMessage);
		}

		private void OnCacheWillUpdateMessage(CacheWillUpdateMessage obj)
		{
			// Deletion is attempted only when there was an old token; it runs on the thread pool
			// so the cache update is not held up, and DeleteRegistration catches its own client
			// exceptions.
			if (obj.CacheKey == Config.DeviceInfoTokenCacheKey && obj.CurrentValue != null)
			{
				Task.Run(async () =>
				{
					await DeleteRegistration(obj.CurrentValue.ToString()).ConfigureAwait(false);
				});
			}
		}

		private void OnCacheUpdateMessage(CacheUpdateMessage obj)
		{
			if (obj.CacheKey == Config.DeviceInfoTokenCacheKey)
			{
				// Task.Run binds to the parameterless overload, which asks the platform for a
				// fresh request.
				Task.Run(RegisterDevice);
			}
		}

		public async Task RegisterDevice(AzureNotificationHubRegistrationRequestDto azureNotificationHubInstallationDto)
		{
			// With no push channel nothing is cached and the hub client is not called.
			if (string.IsNullOrEmpty(azureNotificationHubInstallationDto.PushChannel))
			{
				return;
			}

			// Both entries are written before the client call, so the expiry timestamp restarts
			// even if the call then throws.
			_preferencesCache.Insert(Config.NotificationRegistrationCacheKey, azureNotificationHubInstallationDto.PushChannel, true);
			_preferencesCache.Insert(Config.NotificationRegistrationDateCacheKey, DateTime.UtcNow);

			await _azureNotificationHubClient.RegisterDevice(azureNotificationHubInstallationDto).ConfigureAwait(false);
		}

		private async Task RegisterDevice()
		{
			var registrationrequest = await _appPlatform.GetAzureNotificationHubRegistrationRequest().ConfigureAwait(false);

			//reinstall app after failed deletion
			if (string.IsNullOrEmpty(registrationrequest.PushChannel))
			{
				// Falls back to the token from a failed deletion, so a reinstalled app
				// re-registers the channel it could not remove.
				registrationrequest.PushChannel = _preferencesCache.Get(Config.FailedNotificationDeletionCacheKey);
			}

			await RegisterDevice(registrationrequest).ConfigureAwait(false);
		}

		public async Task UpdateRegistrationIfExpired()
		{
			bool isPushEnabled = await _appPlatform.PushNotificationsEnabled().ConfigureAwait(false);
			if (!isPushEnabled)
			{
				return;
			}

			var registeredDate = _preferencesCache.GetDateTime(Config.NotificationRegistrationDateCacheKey);
			// For example, with DaysNotificationRegistrationExpires at 30, a registration stored
			// 31 days ago is earlier than now minus 30 days and is renewed.
			if (registeredDate < DateTime.UtcNow.AddDays(-Config.DaysNotificationRegistrationExpires))
			{
				await RegisterDevice().ConfigureAwait(false);
			}
		}

		public Task DisableNotifications(bool disable)
		{
			return _azureNotificationHubClient.DisableNotifications(disable);
		}

		public async Task DeleteRegistration(string deviceToken)
		{
			if (string.IsNullOrEmpty(deviceToken))
			{
				return;
			}

			try
			{
				// True clears any remembered failure; false or an exception stores this token for
				// the fallback in the parameterless RegisterDevice.
				if (await _azureNotificationHubClient.DeleteRegistration(deviceToken).ConfigureAwait(false))
				{
					_preferencesCache.Remove(Config.FailedNotificationDeletionCacheKey);
				}
				else
				{
					_preferencesCache.Insert(Config.FailedNotificationDeletionCacheKey, deviceToken, true);
				}
			}
			catch (Exception)
			{
				_preferencesCache.Insert(Config.FailedNotificationDeletionCacheKey, deviceToken, true);
			}
		}
	}
}
