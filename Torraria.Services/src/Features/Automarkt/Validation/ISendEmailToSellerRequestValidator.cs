using Torraria.Services.Features.Automarkt.Dtos;
using Torraria.Services.Validation;

namespace Torraria.Services.Features.Automarkt.Validation
{
    /// <summary>
    /// Validates an email-to-seller request.
    /// </summary>
    public interface ISendEmailToSellerRequestValidator : IFluentValidator<SendEmailToSellerRequest>
    {
    }
}
