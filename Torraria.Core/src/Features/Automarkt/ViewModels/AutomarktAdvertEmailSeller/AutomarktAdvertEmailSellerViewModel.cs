/*
 * Drives the screen for sending a message to an advert's seller. Prepare stores the navigation
 * parameter, and Initialize then uses it to fetch the user's account and build the email and
 * optional phone input models, plus a message prefilled from the automarkt service.
 * SendEmailCommand builds a request from those models' answers, the message and the advert's
 * vehicle id. It validates the request through the service and only sends when validation passes.
 * Validation errors mark the matching fields and list them in an alert, while a successful send
 * shows a toast and closes the screen.
 */
using System.Text;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Torraria.Core.Features.Common.TextInputField;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels;
using Torraria.Core.ViewModels.ListItemModels.FormInputListItemModels;
using Torraria.Domain.Models.FormInputListItem;
using Torraria.Services.Extensions;
using Torraria.Services.Features.Automarkt.Dtos;
using Torraria.Services.Features.Automarkt.Service;
using Torraria.Services.Services.Contracts;
using FluentValidation.Results;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;

namespace Torraria.Core.Features.Automarkt.ViewModels.AutomarktAdvertEmailSeller
{
    public sealed class AutomarktAdvertEmailSellerViewModel : NavigationViewModel<AutomarktAdvertEmailSellerParameter>
    {
        private readonly IAutomarktService _automarktService;
        private readonly ITorrariaAccountService _torrariaAccountService;
        private readonly IUserDialogService _userDialogService;
        /// <summary>
        /// Set by Prepare, which MvvmCross calls before Initialize. It stays null if no parameter
        /// was passed, and then CreateFormInputListItems and SendEmail both do nothing.
        /// </summary>
        private AutomarktAdvertEmailSellerParameter _automarktAdvertEmailSellerParameter;

        private string _email;
        private string _messageToSeller;
        private IHighlightInputTextFieldModel _emailHighlightInputTextFieldModel;
        private IHighlightInputTextFieldModel _phoneNumberHighlightInputTextFieldModel;
        private string _phoneNumber;

        public AutomarktAdvertEmailSellerViewModel(IMvxLogProvider mvxLogProvider, IMvxNavigationService mvxNavigationService,
            ITorrariaAccountService torrariaAccountService, IAutomarktService automarktService,
            IUserDialogService userDialogService) : base(mvxLogProvider, mvxNavigationService)
        {
            _torrariaAccountService = torrariaAccountService;
            _automarktService = automarktService;
            _userDialogService = userDialogService;
            SendEmailCommand = new MvxAsyncCommand(SendEmail);
        }

        public string SendMessageToSeller => AppResources.AutomarktSendMessageToSeller;

        public string CancelButtonLabel => AppResources.Cancel;

        public string SendEmailLabel => AppResources.Send;

        /// <summary>
        /// The ordinal comparison skips the change notification when the same text is set again.
        /// PhoneNumber and MessageToSeller use the same pattern.
        /// </summary>
        public string Email
        {
            set
            {
                if (string.Equals(_email, value, System.StringComparison.Ordinal)) return;
                _email = value;
                RaisePropertyChanged();
            }
            get => _email;
        }

        public string PhoneNumber
        {
            get => _phoneNumber;
            set
            {
                if (string.Equals(_phoneNumber, value, System.StringComparison.Ordinal)) return;
                _phoneNumber = value;
                RaisePropertyChanged();
            }
        }

        public string MessageToSeller
        {
            set
            {
                if (string.Equals(_messageToSeller, value, System.StringComparison.Ordinal)) return;
                _messageToSeller = value;
                RaisePropertyChanged();
            }
            get => _messageToSeller;
        }

        public IMvxAsyncCommand SendEmailCommand { get; }

        /// <summary>
        /// Equals compares references unless the model type overrides it, so assigning a new model
        /// instance raises a change.
        /// </summary>
        public IHighlightInputTextFieldModel EmailHighlightInputTextFieldModel
        {
            set
            {
                if (Equals(_emailHighlightInputTextFieldModel, value))
                    return;
                _emailHighlightInputTextFieldModel = value;
                RaisePropertyChanged();
            }
            get => _emailHighlightInputTextFieldModel;
        }

        public IHighlightInputTextFieldModel PhoneNumberHighlightInputTextFieldModel
        {
            get => _phoneNumberHighlightInputTextFieldModel;
            set
            {
                if (Equals(_phoneNumberHighlightInputTextFieldModel, value))
                    return;
                _phoneNumberHighlightInputTextFieldModel = value;
                RaisePropertyChanged();
            }
        }

        public override void Prepare(AutomarktAdvertEmailSellerParameter parameter)
        {
            _automarktAdvertEmailSellerParameter = parameter;
        }

        public override async Task Initialize()
        {
            await CreateFormInputListItems();
        }

        private async Task CreateFormInputListItems()
        {
            if (_automarktAdvertEmailSellerParameter == null)
                return;

            // A null account response makes both values below empty strings, so the fields start
            // blank instead of throwing.
            var getTorrariaAccountResponse = await _torrariaAccountService.GetTorrariaAccount(false, false);
            var name = getTorrariaAccountResponse?.Email ?? string.Empty;
            var email = getTorrariaAccountResponse?.Name ?? string.Empty;

            // Email is required and set up for address entry: email keyboard, no capitalization,
            // spell checking or autocorrection, and a return key that moves to the next field.
            EmailHighlightInputTextFieldModel = new HighlightInputTextFieldModel
            {
                Title = AppResources.EmailAddress,
                Hint = AppResources.EmailAddressHint,
                IsRequired = true,
                KeyboardType = FormInputKeyboardType.EmailAddress,
                ReturnKeyType = FormInputReturnKeyType.Next,
                CapitalizationType = FormInputCapitalizationType.None,
                SpellCheckingType = FormInputSpellCheckingType.Disabled,
                AutoCorrectionType = FormInputAutoCorrectionType.Disabled,
                Answer = name
            };

            // The phone field is optional and starts empty, so an empty answer goes into the
            // request unless the user types one.
            PhoneNumberHighlightInputTextFieldModel = new HighlightInputTextFieldModel
            {
                Title = AppResources.PhoneNumberOptional,
                Hint = AppResources.PhoneNumberHint,
                IsRequired = false,
                KeyboardType = FormInputKeyboardType.Phone,
                ReturnKeyType = FormInputReturnKeyType.Next,
                CapitalizationType = FormInputCapitalizationType.None,
                SpellCheckingType = FormInputSpellCheckingType.Disabled,
                AutoCorrectionType = FormInputAutoCorrectionType.Disabled,
                Answer = string.Empty
            };

            // Setting MessageToSeller through its property pushes the template text to the bound
            // editor, where the user can change it before sending.
            MessageToSeller = _automarktService.GetEmailSellerTemplateText(
                _automarktAdvertEmailSellerParameter.AutomarktAdvertisement, email);
        }

        /// <summary>
        /// Validates before sending so the service only receives requests that passed its
        /// validator. The loading indicator shown below is hidden on each exit path after it is
        /// shown.
        /// </summary>
        private async Task SendEmail()
        {
            // Matches the guard in CreateFormInputListItems. Without a parameter the field models
            // were never created there, and no vehicle id is available.
            if (_automarktAdvertEmailSellerParameter == null)
                return;

            // Reads the answers held by the input field models, which are what the form edits,
            // together with the current message text.
            var request = new SendEmailToSellerRequest(EmailHighlightInputTextFieldModel.Answer,
                PhoneNumberHighlightInputTextFieldModel.Answer,
                MessageToSeller,
                _automarktAdvertEmailSellerParameter.AutomarktAdvertisement.VehicleId);

            _userDialogService.ShowLoading(AppResources.Sending);
            var validationResult = await _automarktService.ValidateEmailSellerRequest(request);

            // Invalid input stops here. Fields are marked and the alert is awaited, so the loading
            // indicator is hidden only after the user dismisses it.
            if (!validationResult.IsValid)
            {
                await SetErrorMessagesAndShowAlert(validationResult);
                _userDialogService.HideLoading();
                return;
            }

            var sendEmailToSellerResult = await _automarktService.SendEmailToSeller(request);

            // A send failure shows a generic retry alert and keeps the screen open with the user's
            // input intact.
            if (sendEmailToSellerResult.IsFailure)
            {
                await _userDialogService.AlertAsync(AppResources.SomethingWentWrongPleaseRetry);
                _userDialogService.HideLoading();
                return;
            }

            // Only a successful send reaches here: the indicator is hidden before the toast, and
            // then the screen closes.
            _userDialogService.HideLoading();
            var toastConfig = new ToastConfig(AppResources.EmailHasBeenSent);
            _userDialogService.Toast(toastConfig);
            await NavigationService.Close(this);
        }

        /// <summary>
        /// Builds one alert listing each invalid field's label, one per line. For example, errors
        /// on Email and EmailMessage produce the email address label followed by the message label.
        /// </summary>
        private async Task SetErrorMessagesAndShowAlert(ValidationResult validationResult)
        {
            var inputFieldsInErrorAlertMessage = new StringBuilder();
            // Error keys are matched by name: nameof(Email) is the string Email, and the phone
            // check below uses PhoneNumber.
            if (validationResult.HasErrorFor(nameof(Email)))
            {
                // The required-field text is shown under the field. Raising the change for the
                // model property makes bound views re-read the same model instance.
                EmailHighlightInputTextFieldModel.ErrorMessage = AppResources.FieldRequired;
                inputFieldsInErrorAlertMessage.AppendLine(AppResources.EmailAddress);
                await RaisePropertyChanged(nameof(EmailHighlightInputTextFieldModel));
            }

            if (validationResult.HasErrorFor(nameof(PhoneNumber)))
            {
                PhoneNumberHighlightInputTextFieldModel.ErrorMessage = AppResources.FieldRequired;
                inputFieldsInErrorAlertMessage.AppendLine(AppResources.PhoneNumberOptional);
                await RaisePropertyChanged(nameof(PhoneNumberHighlightInputTextFieldModel));
            }

            // The message has no input field model, so an error keyed EmailMessage only adds its
            // label to the alert.
            if (validationResult.HasErrorFor("EmailMessage"))
                inputFieldsInErrorAlertMessage.AppendLine(AppResources.EmailMessage);

            // If none of the three keys has an error, the message is empty but the alert is still
            // shown with its title.
            var alertConfig = new AlertConfig
            {
                Title = AppResources.FollowingInputFieldsAreInInvalid,
                Message = inputFieldsInErrorAlertMessage.ToString()
            };

            await _userDialogService.AlertAsync(alertConfig);
        }
    }
}
