/*
 * Abstracts device-specific behaviour behind one interface: platform identity, tab navigation,
 * review prompts and receipts, push notification registration and permission, location, and
 * launching phone calls, email or other apps.
 */
using Torraria.Domain.Models;
using Torraria.Dto.Subscriptions;
using System.Threading.Tasks;

namespace Torraria.Domain.Contracts
{
    public interface IAppPlatform
    {
        Platform Platform { get; }

        string PackageName { get; }
        string Version { get; }

        Task NavigateToNotificationsTab();
        Task NavigateToTab(int index);
        void RequestAppReview();
        Task CloseBrowser();
        string GetReceiptData();
        Task<bool> LaunchApp(string uri);
        /// <summary>
        /// Builds the request type that IAzureNotificationHubService.RegisterDevice takes, so the
        /// two interfaces meet here.
        /// </summary>
        Task<AzureNotificationHubRegistrationRequestDto> GetAzureNotificationHubRegistrationRequest();
        Task<bool> PushNotificationsEnabled();
        bool HasAskedForNotificationPermission();
        void EnableLocationProvider();
        void GrantLocationPermission();
        Task EnablePushNotifications();
        Task FinishAllTransactions();
        Task<bool> PlacePhoneCall(string phoneNumber);
        Task SendEmail(string email);
    }
}
