/*
 * Creates a new account. SignUp checks the email address and acceptance of the terms, sends the
 * create request, and then opens VerificationViewModel with callbacks that verify a code and
 * resend it. When verification succeeds, it runs CloseParentViewCommand, which closes the
 * containing view once SigningViewModel has assigned it. TermsAndConditionsCommand opens the terms
 * URL from Config in the system browser through Xamarin.Essentials.
 */
using Torraria.Core.Extensions;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Domain.Models.AccountUpdate;
using Torraria.Domain.Models.Verification;
using Torraria.Services.Services.Contracts;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using System.Threading.Tasks;
using Torraria.Settings;
using Xamarin.Essentials;

namespace Torraria.Core.ViewModels.AccountUpdates
{
    public class SignUpViewModel : NavigationViewModel
    {
        #region Services

        private readonly IUserDialogService _userDialogService;
        private readonly ITorrariaAccountService _torrariaAccountService;

        #endregion Services

        public IMvxAsyncCommand SignUpCommand { get; }

        public IMvxAsyncCommand TermsAndConditionsCommand { get; }

        #region Labels

        public string SignUpLabel => AppResources.SignUp;
        public string IAgreeToTheLabel => AppResources.IAgreeToThe;
        public string TermsAndConditionsLabel => AppResources.TermsAndConditions;
        public string IWantToSubscribeToTheNewsletterLabel => AppResources.SubscribeToNewsletter;

        public string FirstNameLabel => AppResources.FirstName;
        public string LastNameLabel => AppResources.LastName;
        public string EmailAddressLabel => AppResources.EmailAddress;

        public string HaveAnAccountLoginLabel => AppResources.HaveAnAccountLogin;

        #endregion

        #region Properties
        private string _firstName;
        public string FirstName
        {
            get => _firstName;
            set
            {
                if (string.Equals(_firstName, value, System.StringComparison.Ordinal))
                    return;

                _firstName = value;
                RaisePropertyChanged(() => FirstName);
            }
        }

        private string _lastName;
        public string LastName
        {
            get => _lastName;
            set
            {
                if (string.Equals(_lastName, value, System.StringComparison.Ordinal))
                    return;

                _lastName = value;
                RaisePropertyChanged(() => LastName);
            }
        }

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
        /// SignUp refuses to continue while this is false, but the flag itself is not sent to the
        /// service.
        /// </summary>
        private bool _acceptTAndC;
        public bool AcceptTAndC
        {
            get => _acceptTAndC;
            set
            {
                if (_acceptTAndC == value)
                    return;

                _acceptTAndC = value;
                RaisePropertyChanged(() => AcceptTAndC);
            }
        }

        /// <summary>
        /// This value is sent as the newsletter choice in the create request.
        /// </summary>
        private bool _subscribeToNewsletter;
        public bool SubscribeToNewsletter
        {
            get => _subscribeToNewsletter;
            set
            {
                if (_subscribeToNewsletter == value)
                    return;

                _subscribeToNewsletter = value;
                RaisePropertyChanged(() => SubscribeToNewsletter);
            }
        }

        /// <summary>
        /// This field is null until a container assigns it through the internal setter.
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

        public SignUpViewModel(
            IMvxLogProvider mvxLogProvider,
            IMvxNavigationService mvxNavigationService,
            IUserDialogService userDialogService,
            ITorrariaAccountService torrariaAccountService) : base(mvxLogProvider, mvxNavigationService)
        {
            Title = AppResources.SignUp;

            SignUpCommand = new MvxAsyncCommand(SignUp);
            TermsAndConditionsCommand = new MvxAsyncCommand(TermsAndConditions);

            _userDialogService = userDialogService;
            _torrariaAccountService = torrariaAccountService;
        }

        private async Task SignUp()
        {
            _userDialogService.ShowLoading(AppResources.Loading);

            // The email is checked before the terms. If both are wrong, only the invalid-email
            // alert is shown.
            if (string.IsNullOrEmpty(EmailAddress) || !EmailAddress.IsValidEmailAddress())
            {
                _userDialogService.HideLoading();

                await _userDialogService.AlertAsync(AppResources.InvalidEmailAddress);
                return;
            }

            // The first and last names are not validated, so they can reach the service empty or
            // null.
            if (!AcceptTAndC)
            {
                _userDialogService.HideLoading();

                await _userDialogService.AlertAsync(AppResources.ToContinueYouMustAcceptTermsAndConditions);
                return;
            }

            var createTorrariaAccountResponse = await CreateTorrariaAccount();

            // On failure the view stays open with all entered values kept.
            if (!createTorrariaAccountResponse.IsSuccess)
            {
                _userDialogService.HideLoading();

                await _userDialogService.AlertAsync(AppResources.AccountNotCreated);
                return;
            }

            _userDialogService.HideLoading();

            // CreateTorrariaAccount doubles as the resend action, so asking for a new code repeats
            // the create call with the current field values.
            var verificationRequest = new VerificationRequest(VerifyCreateTorrariaAccount, CreateTorrariaAccount, EmailAddress);
            var verificationResponse = await NavigationService.Navigate<VerificationViewModel, VerificationRequest, VerificationResponse>(verificationRequest);

            // The indicator is re-shown after the verification screen returns, and every branch
            // below hides it.
            _userDialogService.ShowLoading(AppResources.LoggingIn);

            // A null result means the verification screen closed without producing a response, so
            // the user stays on this form.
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

            // Success closes the whole container through the command that the parent assigned.
            await CloseParentViewCommand?.ExecuteAsync();
        }

        private async Task<VerificationResponse> VerifyCreateTorrariaAccount(string verificationCode)
        {
            return await _torrariaAccountService.VerifyCreateTorrariaAccount(verificationCode);
        }

        private async Task<BaseTorrariaAccountResponse> CreateTorrariaAccount()
        {
            // The null-conditional Trim passes null through unchanged for fields the user never
            // filled in.
            return await _torrariaAccountService.CreateTorrariaAccount(
                EmailAddress?.Trim(),
                FirstName?.Trim(),
                LastName?.Trim(),
                SubscribeToNewsletter);
        }

        private async Task TermsAndConditions()
        {
            // The URL comes from Config, and the Xamarin.Essentials browser opens it outside this
            // view model's navigation.
            await Browser.OpenAsync(Config.TermsAndConditionsUrl);
        }
    }
}
