/*
 * Onboarding page for notifications, the only page here that offers an action. Initialize asks the
 * notifications service whether push notifications are on, and sets the action title to the enable
 * text only if they are not; otherwise the title stays null. The command calls the service to
 * enable them and then empties the title.
 */
using MvvmCross.Commands;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using System;
using System.Threading.Tasks;

namespace Torraria.Core.ViewModels.OnBoarding
{
    public class NotificationsOnBoardingViewModel : PageViewModel
    {
        private readonly INotificationsCoreService _notificationsCoreService;
        
        public override string PagedViewId => "NotificationsOnBoardingViewModel";
        public override OnboardingImage OnBoardingImage => OnboardingImage.Notifications;
        public override string OnBoardingTitle => AppResources.Notifications;
        public override string OnBoardingDescription => AppResources.NotificationsOnboardingDescription;

        private string _onBoardingActionTitle;
        
        /// <summary>
        /// Overrides the base property with its own backing field. The ordinal comparison skips the
        /// change notification when the value is unchanged, including null to null.
        /// </summary>
        public override string OnBoardingActionTitle
        {
            get => _onBoardingActionTitle;
            set
            {
                if (String.Equals(_onBoardingActionTitle, value, StringComparison.Ordinal))
                    return;
                _onBoardingActionTitle = value;
                RaisePropertyChanged(() => OnBoardingActionTitle);
            }
        }

        public override IMvxAsyncCommand OnBoardingActionCommand { get; }

        public NotificationsOnBoardingViewModel(INotificationsCoreService notificationsCoreService)
        {
            _notificationsCoreService = notificationsCoreService;

            OnBoardingActionCommand = new MvxAsyncCommand(EnablePushNotifications);
        }
        
        public override async Task Initialize()
        {
            if (!await _notificationsCoreService.PushNotificationsEnabled())
            {
                OnBoardingActionTitle = AppResources.EnableNotifications;
            }
        }
        
        /// <summary>
        /// Calls the service without awaiting anything and returns a completed task, so the command
        /// finishes at once. The empty title replaces the enable text.
        /// </summary>
        private Task EnablePushNotifications()
        {
            _notificationsCoreService.EnablePushNotifications();
            OnBoardingActionTitle = string.Empty;
            return Task.FromResult(true);
        }
    }
}
