/*
 * Adds no members; it gives the seller-email call its own FunctionResponse type.
 */
using Torraria.Domain.Models;

namespace Torraria.Services.Features.Automarkt.Dtos
{
    public sealed class SendEmailToSellerResponse : FunctionResponse
    {
    }
}
