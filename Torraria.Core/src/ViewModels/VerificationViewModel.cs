/*
 * Collects a four-character verification code for a request passed in through navigation, and
 * returns the verification response as the navigation result. Prepare stores the request and
 * builds the "code sent" text from its email. Verify checks the entered code locally before
 * calling the request's verification endpoint, and closes with the response only on success.
 * ResendVerificationCode asks the request to send a new code and clears the entry field. Prepare
 * must run before either command, since both use the stored request.
 */
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Domain.Models.AccountUpdate;
using Torraria.Domain.Models.Verification;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace Torraria.Core.ViewModels
{
    public class VerificationViewModel : NavigationViewModel<VerificationRequest, VerificationResponse>
    {
        private readonly IUserDialogService _userDialogService;

        public IMvxAsyncCommand VerifyCommand { get; }
        public IMvxAsyncCommand ResendVerificationCodeCommand { get; }

        private string _sentVerificationLabel;
        public string SentVerificationLabel
        {
            get => _sentVerificationLabel;
            set
            {
                if (string.Equals(_sentVerificationLabel, value, StringComparison.Ordinal)) return;
                _sentVerificationLabel = value;
                RaisePropertyChanged(() => SentVerificationLabel);
            }
        }

        public string VerificationCodeHintLabel => AppResources.VerificationCode;
        public string VerifyButtonLabel => AppResources.Verify;
        /// <summary>
        /// Regex.Unescape turns escape sequences written in the resource text, such as \n, into the
        /// real characters.
        /// </summary>
        public string DidNotReceiveVerificationCode => Regex.Unescape(AppResources.DidNotReceiveVerificationCode);

        private string _verificationCode;

        public string VerificationCode
        {
            get => _verificationCode;
            set
            {
                if (string.Equals(_verificationCode, value, StringComparison.Ordinal)) return;
                _verificationCode = value;
                RaisePropertyChanged(() => VerificationCode);
            }
        }

        public VerificationViewModel(IMvxLogProvider mvxLogProvider, IMvxNavigationService mvxNavigationService, IUserDialogService userDialogService) : base(mvxLogProvider, mvxNavigationService)
        {
            Title = string.Empty;

            VerifyCommand = new MvxAsyncCommand(Verify);
            ResendVerificationCodeCommand = new MvxAsyncCommand(ResendVerificationCode);
            _userDialogService = userDialogService;
        }

        private VerificationRequest _verificationRequest;
        /// <summary>
        /// A code is sent to the server only if it has exactly this length.
        /// </summary>
        private const int _verificationCodeLength = 4;

        public override void Prepare(VerificationRequest verificationRequest)
        {
            _verificationRequest = verificationRequest;
            // The request's Email fills the placeholder in the resource format string, and the
            // result is then unescaped like DidNotReceiveVerificationCode.
            SentVerificationLabel = Regex.Unescape(string.Format(AppResources.SentVerificationText, verificationRequest.Email));
        }

        private async Task Verify()
        {
            if (string.IsNullOrEmpty(VerificationCode))
            {
                await _userDialogService.AlertAsync(AppResources.VerificationCodeNotFilledIn);
                return;
            }

            // For example, "123" or "12345" stops here with an alert, while "1234" goes on to the
            // endpoint. Length counts characters rather than digits, so any four-character text
            // passes this check.
            if (VerificationCode.Length != _verificationCodeLength)
            {
                await _userDialogService.AlertAsync(AppResources.IncorrectVerificationCodeLength);
                return;
            }

            _userDialogService.ShowLoading(AppResources.Verifying);
            var x = await _verificationRequest.CallVerficationEndpoint(VerificationCode);
            _userDialogService.HideLoading();

            if (x.IsSuccess)
            {
                // A successful response becomes the result returned to the caller that navigated
                // here; a failed one keeps the screen open and shows an alert.
                await NavigationService.Close(this, x);
                return;
            }

            await _userDialogService.AlertAsync(AppResources.VerificationCodeIncorrectOrExpired);
        }

        private async Task ResendVerificationCode()
        {
            _userDialogService.ShowLoading(AppResources.Resending);
            var response = await _verificationRequest.CallResendFunction();
            // The field is cleared once the resend call returns, whether or not it succeeded.
            VerificationCode = "";

            if (response.IsSuccess)
            {
                _userDialogService.HideLoading();
                _userDialogService.Toast(AppResources.VerificationCodeSent);
                return;
            }

            _userDialogService.HideLoading();
            await _userDialogService.AlertAsync(AppResources.ResendingVerificationcodeFailed);
        }
    }
}
