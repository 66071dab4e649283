/*
 * Validates e-mail addresses: non-null, 5 to 50 characters, and exactly what MailAddress parses.
 */
using FluentValidation;
using System;
using System.Net.Mail;

namespace Torraria.Services.Validation
{

    public class EmailValidator : Validation<string>, IEmailValidator
    {
        private readonly int _emailMaximumLength;
        private readonly int _emailMinimumLength;

        public EmailValidator()
        {
            _emailMaximumLength = 50;
            _emailMinimumLength = 5;

            // WithMessage applies only to the Length rule and reports the received length.
            // WithErrorCode applies only to the Must rule.
            RuleFor(email => email)
                .NotNull()
                .Length(_emailMinimumLength, _emailMaximumLength)
                .WithMessage(x => $"{nameof(EmailValidator)} failed. Email length should be between {_emailMinimumLength} and {_emailMaximumLength} but received {x?.Length ?? 0}")
                .Must(AddressValidator)
                .WithErrorCode(nameof(AddressValidator));
        }

        public static bool AddressValidator(string address)
        {
            try
            {
                var m = new MailAddress(address);
                return m.Address == address;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
