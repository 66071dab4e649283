/*
 * Declares two Mollie payment overloads: one from a CheckoutItem with a PaymentMechanism
 * defaulting to LaunchUrlWithStatusDialog that returns a nullable Guid, and one from a checkout
 * URL.
 */
using Torraria.Domain.Models;
using Torraria.Dto.Payments;
using System;
using System.Threading.Tasks;

namespace Torraria.Services.Services.Contracts
{
    public interface IMolliePurchaseService
    {
        Task<Guid?> MakeMolliePayment(CheckoutItem checkoutItem, PaymentMechanism paymentMechanism = PaymentMechanism.LaunchUrlWithStatusDialog);

        Task MakeMolliePayment(string checkoutUrl);
    }
}
