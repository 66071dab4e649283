/*
 * Drives the login screen, where the view binds EmailAddress and Password. LoginCommand checks
 * both through the authentication service, logs in behind a loading indicator and calls Finished
 * on success. SignUpCommand opens SignupViewModel as a nested step and awaits its result.
 * SkipCommand calls Finished straight away, and ForgotPasswordCommand opens a configured page in
 * the browser. The three services are required and checked for null in the constructor.
 */
namespace Torraria.Core.ViewModels.Login
{
    using System;
    using System.Threading.Tasks;
    using Acr.UserDialogs;
    using Torraria.Domain.Contracts;
    using Torraria.Settings;
    using Torraria.Services.Services.Contracts;
    using Torraria.Core.Services.Contracts;
    using Torraria.Core.Localization.Translations;
    using MvvmCross.Commands;
    using MvvmCross.Logging;
    using Xamarin.Essentials;
    using MvvmCross.Navigation;

    public class LoginViewModel : BaseLoginViewModel 
    {
        private IUserDialogService _userDialogService;
        private IAuthenticationService _authenticationService;
        private ILocalizationService _localizationService;

        public LoginViewModel(IMvxLogProvider mvxLogProvider,
                              IMvxNavigationService navigationService,
                              IUserDialogService userDialogService, 
                              IAuthenticationService authenticationService,
                              ILocalizationService localizationService) 
            : base(mvxLogProvider, navigationService)
        {
            _userDialogService = userDialogService ?? throw new ArgumentNullException(nameof(userDialogService));
            _authenticationService = authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));
            _localizationService = localizationService ?? throw new ArgumentNullException(nameof(localizationService));

            LoginCommand = new MvxAsyncCommand(Login);
            SignUpCommand = new MvxAsyncCommand(SignUp);
            SkipCommand = new MvxAsyncCommand(Finished);
            ForgotPasswordCommand = new MvxAsyncCommand(ForgotPassword);

            Title = string.Empty;
        }

        public string EmailAddressLabel => AppResources.EmailAddress;

        public string PasswordLabel => AppResources.Password;

        public string LoginLabel => AppResources.Login;

        public string DontHaveAnAccountSignupLabel => AppResources.DontHaveAnAccountSignup;

        public string SkipLabel => AppResources.Skip;

        public string ForgotPasswordLabel => AppResources.ForgotPassword;

        private string _emailAddress;
        public string EmailAddress
        {
            get => _emailAddress;
            set
            {
                // Ordinal comparison means only an exact change of characters raises
                // PropertyChanged, and two nulls count as equal.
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

        public IMvxAsyncCommand SkipCommand { get; }

        public IMvxAsyncCommand ForgotPasswordCommand { get; }

        private IMvxAsyncCommand _loginCommand;
        public IMvxAsyncCommand LoginCommand
        {
            get => _loginCommand;
            set
            {
                if (Equals(_loginCommand, value)) return;
                _loginCommand = value;
                RaisePropertyChanged(() => LoginCommand);
            }
        }
        async Task Login()
        {
            // Email is checked before password, and each failed check alerts and returns, so the
            // login call is only made with input that passed both checks.
            if (!_authenticationService.IsValidEmailAddress(EmailAddress))
            {
                await _userDialogService.AlertAsync(AppResources.InvalidEmailAddress);
                return; 
            }

            // IsValidPassword returns an alert key rather than a bool. Null or empty means the
            // password is acceptable; anything else is a resource key that is translated before it
            // is shown.
            var invalidPasswordAlertKey = _authenticationService.IsValidPassword(Password);

            if (!string.IsNullOrEmpty(invalidPasswordAlertKey))
            {
                await _userDialogService.AlertAsync(_localizationService.Translate(invalidPasswordAlertKey));
                return;
            }

            // The finally hides the indicator whether Login returns true, returns false or throws;
            // with true it runs only after Finished completes. A false result ends the command
            // with no message from this method.
            try
            {
                _userDialogService.ShowLoading(AppResources.Login);

                var loggedIn = await _authenticationService.Login(EmailAddress, Password);

                if (loggedIn)
                {
                    await Finished();
                }
            }
            finally
            {
                _userDialogService.HideLoading();
            }
       }

        public IMvxAsyncCommand SignUpCommand { get; }
        async Task SignUp()
        {
            // The nested sign-up screen is opened with AllowAlternativeLogin false, so from there
            // a hop back to a login screen returns at once instead of stacking screens.
            if (!AllowAlternativeLogin)
            {
                return;
            }

            // ReturnOnCompletion is passed on unchanged so the sign-up screen knows whether to
            // close with a result or open a login screen when it is done.
            var parameter = new LoginModel
            {
                CanNavBack = true,
                AllowAlternativeLogin = false,
                ReturnOnCompletion = ReturnOnCompletion,
                FinishActivityOnClose = false
            };

            var result = await NavigationService.Navigate<SignupViewModel, BaseLoginViewModelParameter, BaseLoginViewModelResult>
                                                       (new BaseLoginViewModelParameter(parameter));

            // A null result, as when the screen is closed without a value, counts as not logged
            // in, and this screen stays.
            if (result?.LoggedIn ?? false)
            {
                await Finished();
            }
        }

        async Task ForgotPassword()
        {
            // Leaves the app for the configured page, and this view model gets no result back from
            // it.
            await Browser.OpenAsync(Config.ForgotPasswordUrl);
        }
    }
}
