/*
 * Lets the signed-in user change their account email by entering a new address and their password.
 * UpdateEmailCommand runs UpdateEmail, which first calls IsValidEmailUpdate and stops at the first
 * failing check after showing an alert. Only when every check passes does it show a loading
 * indicator, send the current address, the new address and the password to the authentication
 * service, and close the screen if the service returns true. CancelCommand closes the screen
 * without saving anything.
 */
using System;
using System.Threading.Tasks;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Services.Services.Contracts;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Xamarin.Essentials;
using static Torraria.Core.Localization.Translations.AppResources;

namespace Torraria.Core.ViewModels
{
    public class EmailEditViewModel : NavigationViewModel
    {
        private string _password;
        private string _emailAddress;
        private IUserDialogService _userDialogService;
        private IAuthenticationService _authenticationService;
        private IMvxAsyncCommand _cancelCommand;
        private IMvxAsyncCommand _updateEmailCommand;
        private ILocalizationService _localizationService;

        public String EditEmailAddressLabel => EditEmailAddress;
        public String NewEmailAddressLabel => NewEmailAddress;
        public String PasswordLabel => AppResources.Password;
        public String SaveLabel => Save;
        public String CancelLabel => AppResources.Cancel;

        public string Password
        {
            get => _password;
            set
            {
                // Ordinal comparison means only an exact character change raises PropertyChanged;
                // assigning the same text again, or null over null, does nothing. EmailAddress
                // below follows the same rule.
                if (String.Equals(_password, value, StringComparison.Ordinal))
                    return;

                _password = value;

                RaisePropertyChanged(() => Password);
            }
        }

        public string EmailAddress
        {
            get => _emailAddress;
            set
            {
                if (String.Equals(_emailAddress, value, StringComparison.Ordinal))
                    return;

                _emailAddress = value;

                RaisePropertyChanged(() => EmailAddress);
            }
        }

        public IMvxAsyncCommand CancelCommand
        {
            get => _cancelCommand;
            set
            {
                if (Equals(_cancelCommand, value))
                    return;

                _cancelCommand = value;

                RaisePropertyChanged(() => CancelCommand);
            }
        }

        public IMvxAsyncCommand UpdateEmailCommand
        {
            get => _updateEmailCommand;
            set
            {
                if (Equals(_updateEmailCommand, value))
                    return;

                _updateEmailCommand = value;

                RaisePropertyChanged(() => UpdateEmailCommand);
            }
        }

        public EmailEditViewModel(
            IMvxLogProvider mvxLogProvider, 
            IMvxNavigationService mvxNavigationService,
            IUserDialogService userDialogService,
            IAuthenticationService authenticationService,
            ILocalizationService localizationService)
            : base(mvxLogProvider, mvxNavigationService)
        {
            UpdateEmailCommand = new MvxAsyncCommand(UpdateEmail);
            CancelCommand = new MvxAsyncCommand(Cancel);
            
            _userDialogService = userDialogService;
            _authenticationService = authenticationService;
            _localizationService = localizationService;
        }

        private async Task Cancel()
        {
            await NavigationService.Close(this);
        }

        private async Task UpdateEmail()
        {
            // Validation runs before the loading indicator appears, so its alerts are not shown
            // under the indicator and an invalid entry never reaches the authentication service.
            var isValideEmailUpdate = await IsValidEmailUpdate();

            if (!isValideEmailUpdate)
            {
                return;
            }

            try
            {
                // The finally block hides the indicator after success, after a false result and
                // after an exception; an exception still propagates once the indicator is hidden.
                _userDialogService.ShowLoading(Saving);

                var userAccount = await _authenticationService.GetUserAccount();
                
                // If GetUserAccount returns null, null is passed as the old address. On a false
                // result the screen stays open and the entered values are kept.
                var updateUser = await _authenticationService.UpdateEmail(userAccount?.Email, EmailAddress, Password);

                if (updateUser)
                {
                    await NavigationService.Close(this);
                }
            }
            finally
            {
                _userDialogService.HideLoading();
            }
        }

        private async Task<bool> IsValidEmailUpdate()
        {
            // Checks run in a fixed order: address format, then password rules, then difference
            // from the current address.
            var isValidEmailAddress = _authenticationService.IsValidEmailAddress(EmailAddress);

            if (!isValidEmailAddress)
            {
                await _userDialogService.AlertAsync(InvalidEmailAddress);

                return false;
            }

            // IsValidPassword returns a translation key rather than a bool: null or empty means
            // the password passed, and anything else is translated and shown as the alert text.
            var invalidPasswordAlertKey = _authenticationService.IsValidPassword(Password);

            if (!String.IsNullOrEmpty(invalidPasswordAlertKey))
            {
                var invalidPasswordAlert = _localizationService.Translate(invalidPasswordAlertKey);

                await _userDialogService.AlertAsync(invalidPasswordAlert);

                return false;
            }

            var userAccount = await _authenticationService.GetUserAccount();

            // String inequality here is ordinal and case-sensitive, so an address that differs
            // only in letter case passes. With no account the current email is null, so any
            // non-null address passes.
            var isDifferentEmailAddress = EmailAddress != userAccount?.Email;

            if (!isDifferentEmailAddress)
            {
                await _userDialogService.AlertAsync(SameEmailAddress);

                return false;
            }
            
            return true;
        }
    }
}
