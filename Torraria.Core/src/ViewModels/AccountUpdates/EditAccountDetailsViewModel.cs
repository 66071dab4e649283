/*
 * Lets the user edit the account's first name, last name, email address and newsletter opt-in.
 * Initialize loads the account once and copies each value into two places: the bound properties,
 * which change as the user types, and a set of baseline fields. SaveChanges compares the two sets
 * and stops if nothing differs or if the email is invalid. Otherwise it sends the update, and if
 * the server reply asks for verification it opens VerificationViewModel with verify and resend
 * callbacks. When the save succeeds it calls GetTorrariaAccount with refresh: true and closes the
 * view.
 */
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Domain.Models.Verification;
using Torraria.Services.Services.Contracts;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using System;
using System.Threading.Tasks;
using Torraria.Core.Extensions;
using Torraria.Domain.Models.AccountUpdate;

namespace Torraria.Core.ViewModels.AccountUpdates
{
    public class EditAccountDetailsViewModel : NavigationViewModel
    {
        #region Services

        private readonly IUserDialogService _userDialogService;
        private readonly ITorrariaAccountService _torrariaAccountService;

        #endregion Services

        public IMvxAsyncCommand SaveChangesCommand { get; }
        public string SaveChangesLabel => AppResources.SaveChanges;

        public string FirstNameLabel => AppResources.FirstName;
        public string LastNameLabel => AppResources.LastName;
        public string EmailAddressLabel => AppResources.EmailAddress;

        public string IWantToSubscribeToTheNewsletterLabel => AppResources.SubscribeToNewsletter;

        #region Properties

        /// <summary>
        /// The current* fields back the bound properties and follow every user edit.
        /// </summary>
        private string _currentFirstName;
        private string _currentLastName;
        private string _currentEmailAddress;
        private bool _currentSubscribeToNewsletter;

        /// <summary>
        /// These baseline fields are assigned only in PrefillUserData, so they keep the loaded
        /// values for SaveChanges to compare against.
        /// </summary>
        private string _firstName;
        private string _lastName;
        private string _emailAddress;
        private bool _subscribeToNewsletter;

        /// <summary>
        /// Set by every UpdateTorrariaAccount call, including a resend from the verification
        /// screen, so it holds the most recent server reply.
        /// </summary>
        private UpdateTorrariaAccountResponse _updateTorrariaAccountResponse;

        public string FirstName
        {
            get => _currentFirstName;
            set
            {
                // If the text is identical, the setter returns without raising PropertyChanged, so
                // rebinding the same value causes no UI update.
                if (string.Equals(_currentFirstName, value, StringComparison.Ordinal))
                    return;

                _currentFirstName = value;
                RaisePropertyChanged(() => FirstName);
            }
        }

        public string LastName
        {
            get => _currentLastName;
            set
            {
                if (string.Equals(_currentLastName, value, StringComparison.Ordinal))
                    return;

                _currentLastName = value;
                RaisePropertyChanged(() => LastName);
            }
        }

        public string EmailAddress
        {
            get => _currentEmailAddress;
            set
            {
                if (string.Equals(_currentEmailAddress, value, StringComparison.Ordinal))
                    return;

                _currentEmailAddress = value;

                RaisePropertyChanged(() => EmailAddress);
            }
        }

        public bool SubscribeToNewsletter
        {
            get => _currentSubscribeToNewsletter;
            set
            {
                if (_currentSubscribeToNewsletter == value)
                    return;

                _currentSubscribeToNewsletter = value;

                RaisePropertyChanged(() => SubscribeToNewsletter);
            }
        }

        #endregion

        public EditAccountDetailsViewModel(
            IMvxLogProvider mvxLogProvider,
            IMvxNavigationService mvxNavigationService,
            IUserDialogService userDialogService,
            ITorrariaAccountService torrariaAccountService) : base(mvxLogProvider, mvxNavigationService)
        {
            // The title is empty, so the edit screen shows no heading text.
            Title = string.Empty;

            SaveChangesCommand = new MvxAsyncCommand(SaveChanges);
            _userDialogService = userDialogService;
            _torrariaAccountService = torrariaAccountService;
        }

        /// <summary>
        /// The properties stay null until GetTorrariaAccount completes, so the form fills only
        /// after that await.
        /// </summary>
        public override async Task Initialize()
        {
            await PrefillUserData();
        }

        private async Task PrefillUserData()
        {
            var torrariaAccount = await _torrariaAccountService.GetTorrariaAccount();

            // The chained assignment writes the same loaded value to the baseline and to the bound
            // property, so a freshly loaded form counts as unchanged.
            FirstName = _firstName = torrariaAccount.FirstName;
            LastName = _lastName = torrariaAccount.LastName;
            EmailAddress = _emailAddress = torrariaAccount.Email;

            SubscribeToNewsletter = _subscribeToNewsletter = torrariaAccount.Newsletter;
        }

        private async Task SaveChanges()
        {
            // The loading indicator is shown before any check, so each early return below must
            // hide it first.
            _userDialogService.ShowLoading(AppResources.Loading);

            // A name left empty at sign-up is null in the account; string.Equals takes nulls.
            var firstNameHasNotBeenChanged = string.Equals(FirstName, _firstName);
            var lastNameHasNotBeenChanged = string.Equals(LastName, _lastName);
            var emailAddressHasNotBeenChanged = string.Equals(EmailAddress, _emailAddress);
            var optNewsletterHasNotBeenChanged = SubscribeToNewsletter == _subscribeToNewsletter;

            // For example, if only the newsletter switch moved from false to true, three flags are
            // true and one is false, so the save continues.
            if (firstNameHasNotBeenChanged
                && lastNameHasNotBeenChanged
                && emailAddressHasNotBeenChanged
                && optNewsletterHasNotBeenChanged)
            {
                _userDialogService.HideLoading();

                await _userDialogService.AlertAsync(AppResources.AccountDetailsHaveNotBeenChanged);
                return;
            }

            // The email is validated whenever anything changed, including when only a name was
            // edited.
            if (!EmailAddress.IsValidEmailAddress())
            {
                _userDialogService.HideLoading();

                await _userDialogService.AlertAsync(AppResources.InvalidEmailAddress);
                return;
            }

            var updateTorrariaAccountResponse = await UpdateTorrariaAccount();

            // A failed update ends here and the view stays open with the user's edits still in
            // place.
            if (!updateTorrariaAccountResponse.IsSuccess)
            {
                _userDialogService.HideLoading();

                await _userDialogService.AlertAsync(AppResources.UpdatingAccountFailed);
                return;
            }

            _userDialogService.HideLoading();

            // Reads the field rather than the local response because the field is what
            // UpdateTorrariaAccount keeps current.
            if (_updateTorrariaAccountResponse.VerificationRequired)
            {
                // The resend callback repeats the whole update with the current property values,
                // so a new code can be requested from the verification screen.
                var verificationRequest = new VerificationRequest(VerifyUpdateTorrariaAccount, UpdateTorrariaAccount, EmailAddress);

                var verificationResponse = await NavigationService
                    .Navigate<VerificationViewModel, VerificationRequest, VerificationResponse>(verificationRequest);

                // A null result returns without refreshing the account or closing the view.
                if (verificationResponse == null)
                    return;

                if (!verificationResponse.IsSuccess)
                {
                    _userDialogService.HideLoading();

                    await _userDialogService.AlertAsync(AppResources.InternalServerErrorMessage);
                    return;
                }

                // The toast appears only on the path where verification succeeded.
                _userDialogService.Toast(AppResources.EmailAddressHasBeenChanged);
            }

            // This step also runs when no verification was required, so every successful save
            // refreshes the account before closing.
            _userDialogService.ShowLoading(AppResources.Loading);

            await _torrariaAccountService.GetTorrariaAccount(refresh: true);

            _userDialogService.HideLoading();

            await NavigationService.Close(this);
        }

        private async Task<VerificationResponse> VerifyUpdateTorrariaAccount(string verificationCode)
        {
            return await _torrariaAccountService.VerifyUpdateTorrariaAccount(verificationCode);
        }

        /// <summary>
        /// Each string is trimmed before it is sent, and the null-conditional keeps a null value
        /// null. The reply is stored in _updateTorrariaAccountResponse so the verification check in
        /// SaveChanges reads the latest one.
        /// </summary>
        private async Task<BaseTorrariaAccountResponse> UpdateTorrariaAccount()
        {
            var updateTorrariaAccountResponse = await _torrariaAccountService.UpdateTorrariaAccount(
                EmailAddress?.Trim(),
                FirstName?.Trim(),
                LastName?.Trim(),
                SubscribeToNewsletter);

            _updateTorrariaAccountResponse = updateTorrariaAccountResponse;

            return updateTorrariaAccountResponse;
        }
    }
}
