/*
 * Immutable carrier of the contact details and message for emailing an advertisement's seller. The
 * constructor stores the values without checking them, and a separate validator is registered for
 * this type.
 */
namespace Torraria.Services.Features.Automarkt.Dtos
{
    public sealed class SendEmailToSellerRequest
    {
        public SendEmailToSellerRequest(string email, string phoneNumber, string emailMessage, string automarktAdvertisementId)
        {
            Email = email;
            PhoneNumber = phoneNumber;
            EmailMessage = emailMessage;
            AutomarktAdvertisementId = automarktAdvertisementId;
        }

        public string Email { get; }

        public string PhoneNumber { get; }

        public string EmailMessage { get; }

        public string AutomarktAdvertisementId { get; }
    }
}
