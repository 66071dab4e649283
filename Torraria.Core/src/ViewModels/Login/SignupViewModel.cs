/*
 * Drives the sign-up screen, where the view binds email, password, repeated password and terms
 * acceptance. SignUpCommand validates them in a fixed order, creates the account, asks the user to
 * confirm they have verified their email, and may then log in. Afterwards, depending on
 * ReturnOnCompletion, it either opens a login screen or closes with a result telling the caller
 * whether that login worked. LoginCommand mirrors the login screen's sign-up command by opening
 * LoginViewModel as a nested step, and SkipCommand calls Finished.
 */
namespace Torraria.Core.ViewModels.Login
{
    using System;
    using System.Threading.Tasks;
    using Acr.UserDialogs;
    using Torraria.Domain.Contracts;
    using Torraria.Services.Services.Contracts;
    using Torraria.Settings;
    using Torraria.Core.Services.Contracts;
    using Torraria.Core.Localization.Translations;
    using MvvmCross.Commands;
    using MvvmCross.Logging;
    using Xamarin.Essentials;
    using MvvmCross.Navigation;

    public class SignupViewModel : BaseLoginViewModel
    {
        private readonly IAuthenticationService _authenticationService;
        private readonly IUserDialogService _userDialogService;
        private readonly ILocalizationService _localizationService;

        public SignupViewModel(IMvxLogProvider mvxLogProvider,
                               IMvxNavigationService navigationService,
                               IAuthenticationService authenticationService,
                               IUserDialogService userDialogService,
                               ILocalizationService localizationService) 
            : base(mvxLogProvider, navigationService)
        {
            // All three services are required, and a null one throws at construction rather than
            // at first use.
            _authenticationService = authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));
            _userDialogService = userDialogService ?? throw new ArgumentNullException(nameof(userDialogService));
            _localizationService = localizationService ?? throw new ArgumentNullException(nameof(localizationService));
          
            TermsAndConditionsCommand = new MvxAsyncCommand(TermsAndConditions);
            LoginCommand = new MvxAsyncCommand(Login);
            SignUpCommand = new MvxAsyncCommand(SignUp);
            SkipCommand = new MvxAsyncCommand(Finished);

            Title = string.Empty;
        }

        public string EmailAddressLabel => AppResources.EmailAddress;

        public string PasswordLabel => AppResources.Password;

        public string RepeatPasswordLabel => AppResources.RepeatPassword;

        public string IAgreeToTheTermsAndConditionsLabel => AppResources.IAgreeToTheTermsAndConditions;

        public string SignUpLabel => AppResources.SignUp;

        public string HaveAnAccountLoginLabel => AppResources.HaveAnAccountLogin;

        public string SkipLabel => AppResources.Skip;

        private string _emailAddress;
        public string EmailAddress
        {
            get => _emailAddress;
            set
            {
                // Ordinal comparison means only an exact change raises PropertyChanged; the same
                // pattern is used for both password fields.
                if (string.Equals(_emailAddress, value, StringComparison.Ordinal)) return;
                _emailAddress = value;
                RaisePropertyChanged(() => EmailAddress);
            }
        }

        private string _password;
        public string Password
        {
            get => _password;
            set
            {
                if (string.Equals(_password, value, StringComparison.Ordinal)) return;
                _password = value;
                RaisePropertyChanged(() => Password);
            }
        }

        private string _repeatPassword;
        public string RepeatPassword
        {
            get => _repeatPassword;
            set
            {
                if (string.Equals(_repeatPassword, value, StringComparison.Ordinal)) return;
                _repeatPassword = value;
                RaisePropertyChanged(() => RepeatPassword);
            }
        }

        /// <summary>
        /// Bound to the terms checkbox. SignUp refuses to create an account while it is false.
        /// </summary>
        private bool _acceptTAndC;
        public bool AcceptTAndC
        {
            get => _acceptTAndC;
            set
            {
                if (_acceptTAndC == value) return;
                _acceptTAndC = value;
                RaisePropertyChanged(() => AcceptTAndC);
            }
        }

        public IMvxAsyncCommand TermsAndConditionsCommand { get; }

        async Task TermsAndConditions()
        {
            // Opens the terms page from Config in the system browser; the checkbox is not set by
            // this.
            await Browser.OpenAsync(Config.TermsAndConditionsUrl);
        }

        public IMvxAsyncCommand LoginCommand { get; }
        async Task Login()
        {
            // LoginViewModel opens this screen with AllowAlternativeLogin false, so in that case
            // the command does nothing instead of stacking another login screen.
            if (!AllowAlternativeLogin)
            {
                return;
            }

            // The nested login screen gets AllowAlternativeLogin false, so its sign-up command
            // will not open another sign-up screen, and it keeps this screen's ReturnOnCompletion.
            var parameter = new LoginModel
            {
                CanNavBack = true,
                AllowAlternativeLogin = false,
                ReturnOnCompletion = ReturnOnCompletion,
                FinishActivityOnClose = false
            };

            var result = await NavigationService.Navigate<LoginViewModel, BaseLoginViewModelParameter, BaseLoginViewModelResult>
                                                       (new BaseLoginViewModelParameter(parameter));

            // A null result counts as not logged in.
            if (result?.LoggedIn ?? false)
            {
                await Finished();
            }
        }

        public IMvxAsyncCommand SkipCommand { get; }

        public IMvxAsyncCommand SignUpCommand { get; }
        async Task SignUp()
        {
            // Checks run in the order email, password rules, password match, terms. The first to
            // fail shows its alert and stops, so CreateAccount is called only when all four pass.
            if (!_authenticationService.IsValidEmailAddress(EmailAddress))
            {
                await _userDialogService.AlertAsync(AppResources.InvalidEmailAddress);
                return;
            }

            // A non-empty return value is a resource key for the reason the password was rejected
            // and is translated before display.
            var invalidPasswordAlertKey = _authenticationService.IsValidPassword(Password);

            if (!string.IsNullOrEmpty(invalidPasswordAlertKey))
            {
                await _userDialogService.AlertAsync(_localizationService.Translate(invalidPasswordAlertKey));
                return;
            }

            if (!_authenticationService.PasswordsMatch(Password, RepeatPassword))
            {
                await _userDialogService.AlertAsync(AppResources.PasswordsDoNotMatch);
                return;
            }

            if (!AcceptTAndC)
            {
                await _userDialogService.AlertAsync(AppResources.ToContinueYouMustAcceptTermsAndConditions);
                return;
            }

            try
            {
                _userDialogService.ShowLoading(AppResources.SignUp);

                var accountCreated = await _authenticationService.CreateAccount(EmailAddress, Password, RepeatPassword);

                // Hidden before the confirmation dialog so the indicator does not stay over it.
                // The finally block hides it again, which also covers a throw from CreateAccount.
                _userDialogService.HideLoading();

                // If CreateAccount returns false, the method ends after the finally with no
                // message of its own.
                if (accountCreated)
                {
                    var confirmConfig = new ConfirmConfig
                    {
                        Title = AppResources.EmailConfirmation,
                        Message = AppResources.EmailVerificationDescription,
                        OkText = AppResources.IHaveVerfied,
                        CancelText = AppResources.Cancel
                    };

                    var loggedIn = false;
                    // OK stands for the user stating they have verified their email. Only then is
                    // a login tried with the same credentials; otherwise loggedIn stays false.
                    if (await _userDialogService.ConfirmAsync(confirmConfig))
                    {
                        _userDialogService.ShowLoading(AppResources.Login);

                        loggedIn = await _authenticationService.Login(EmailAddress, Password);

                        _userDialogService.HideLoading();
                    }

                    // Without ReturnOnCompletion, this screen opens LoginViewModel whatever the
                    // login outcome and returns before Close, so the result of that navigation is
                    // not used.
                    if (!ReturnOnCompletion)
                    {
                        var parameter = new LoginModel
                        {
                            CanNavBack = true,
                            AllowAlternativeLogin = false,
                            ReturnOnCompletion = ReturnOnCompletion,
                            FinishActivityOnClose = false
                        };

                        await NavigationService.Navigate<LoginViewModel, BaseLoginViewModelParameter, BaseLoginViewModelResult>
                                                       (new BaseLoginViewModelParameter(parameter));
                        return;
                    }

                    // Reports to the caller whether the login after account creation succeeded.
                    await NavigationService.Close(this, new BaseLoginViewModelResult(loggedIn));
                }
            }
            finally
            {
                // Runs on every exit from the try, including the early return after navigating to
                // the login screen, so the indicator is not left showing.
                _userDialogService.HideLoading();
            }
        } 
    }
}
