/*
 * Defines FluentValidation rules for a seller email request. The email is required and must pass
 * the email validator, and the message and advertisement id must be non-empty. The phone number is
 * optional but must pass the Dutch phone validator when given.
 */
using FluentValidation;
using Torraria.Services.Features.Automarkt.Dtos;
using Torraria.Services.Validation;

namespace Torraria.Services.Features.Automarkt.Validation
{
    internal sealed class SendSendEmailToToSellerRequestValidator : Validation<SendEmailToSellerRequest>, ISendEmailToSellerRequestValidator
    {
        public SendSendEmailToToSellerRequestValidator(IEmailValidator emailValidator, IDutchPhoneNumberValidator dutchPhoneNumberValidator)
        {
            RuleFor(x => x.Email).NotNull().SetValidator(emailValidator);
            RuleFor(x => x.PhoneNumber).SetValidator(dutchPhoneNumberValidator).When(x => !string.IsNullOrEmpty(x.PhoneNumber));
            RuleFor(x => x.EmailMessage).NotNull().NotEmpty();
            RuleFor(x => x.AutomarktAdvertisementId).NotNull().NotEmpty();
        }
    }
}
