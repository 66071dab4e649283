/*
 * Signs in with an email address only. SignIn validates the address, asks the account service to
 * log in, and then opens VerificationViewModel with a callback that checks the code and a callback
 * that resends it. When verification succeeds, it runs CloseParentViewCommand. SigningViewModel
 * sets that command to its own close command, so finishing here closes the surrounding
 * sign-in/sign-up view.
 */
using System.Threading.Tasks;
using Torraria.Core.Extensions;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Domain.Models.AccountUpdate;
using Torraria.Domain.Models.Verification;
using Torraria.Services.Services.Contracts;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;

namespace Torraria.Core.ViewModels.AccountUpdates
{
    public class SignInViewModel : NavigationViewModel
    {
        #region Services

        private readonly IUserDialogService _userDialogService;
        private readonly ITorrariaAccountService _torrariaAccountService;

        #endregion Services

        public IMvxAsyncCommand SignInCommand { get; }
        public string SignInLabel => AppResources.SignIn;

        public string EmailAddressLabel => AppResources.EmailAddress;

        public string DontHaveAnAccountSignupLabel => AppResources.DontHaveAnAccountSignup;

        #region Properties

        private string _emailAddress;
        public string EmailAddress
        {
            get => _emailAddress;
            set
            {
                if (string.Equals(_emailAddress, value, System.StringComparison.Ordinal))
                    return;

                _emailAddress = value;

                RaisePropertyChanged(() => EmailAddress);
            }
        }

        /// <summary>
        /// This field is null until a container assigns it through the internal setter. In the code
        /// shown, SigningViewModel does this in its constructor.
        /// </summary>
        private MvxAsyncCommand _closeParentViewCommand;

        public MvxAsyncCommand CloseParentViewCommand
        {
            get => _closeParentViewCommand;
            internal set
            {
                if (Equals(_closeParentViewCommand, value))
                    return;

                _closeParentViewCommand = value;

                RaisePropertyChanged(() => CloseParentViewCommand);
            }
        }

        #endregion

        public SignInViewModel(
            IMvxLogProvider mvxLogProvider,
            IMvxNavigationService mvxNavigationService,
            IUserDialogService userDialogService,
            ITorrariaAccountService torrariaAccountService) : base(mvxLogProvider, mvxNavigationService)
        {
            // Unlike the edit screen, this view sets its title to the localized sign-in text.
            Title = AppResources.SignIn;

            SignInCommand = new MvxAsyncCommand(SignIn);
            _userDialogService = userDialogService;
            _torrariaAccountService = torrariaAccountService;
        }

        private async Task SignIn()
        {
            _userDialogService.ShowLoading(AppResources.Loading);

            // The IsNullOrEmpty check runs before the extension, so a null or empty address is
            // rejected without calling IsValidEmailAddress.
            if (string.IsNullOrEmpty(EmailAddress) || !EmailAddress.IsValidEmailAddress())
            {
                _userDialogService.HideLoading();

                await _userDialogService.AlertAsync(AppResources.InvalidEmailAddress);
                return;
            }

            var loginTorrariaAccountResponse = await LogInTorrariaAccount();

            if (!loginTorrariaAccountResponse.IsSuccess)
            {
                _userDialogService.HideLoading();

                await _userDialogService.AlertAsync(AppResources.FailedToLogin);
                return;
            }

            // The indicator is hidden before navigating, because the verification screen takes
            // over the UI while it is awaited.
            _userDialogService.HideLoading();

            // LogInTorrariaAccount is passed as the resend action so the verification screen can
            // request a new code for the same address.
            var verificationRequest = new VerificationRequest(VerifyLoginTorrariaAccount, LogInTorrariaAccount, EmailAddress);
            var verificationResponse = await NavigationService.Navigate<VerificationViewModel, VerificationRequest, VerificationResponse>(verificationRequest);

            // The loading indicator is shown again after the verification screen returns, and each
            // branch below hides it.
            _userDialogService.ShowLoading(AppResources.LoggingIn);

            // A null result means the verification screen closed without producing a response, so
            // no alert is shown.
            if (verificationResponse == null)
            {
                _userDialogService.HideLoading();
                return;
            }

            if (!verificationResponse.IsSuccess)
            {
                _userDialogService.HideLoading();

                await _userDialogService.AlertAsync(AppResources.InternalServerErrorMessage);
                return;
            }

            _userDialogService.HideLoading();

            // On success this runs the container's close command rather than closing only this
            // view model.
            await CloseParentViewCommand?.ExecuteAsync();
        }

        private async Task<VerificationResponse> VerifyLoginTorrariaAccount(string verificationCode)
        {
            return await _torrariaAccountService.VerifyLoginTorrariaAccount(verificationCode);
        }

        private async Task<BaseTorrariaAccountResponse> LogInTorrariaAccount()
        {
            // This calls Trim without a null check. SignIn has already rejected a null or empty
            // address before the first call.
            return await _torrariaAccountService.LoginTorrariaAccount(EmailAddress.Trim());
        }
    }
}
