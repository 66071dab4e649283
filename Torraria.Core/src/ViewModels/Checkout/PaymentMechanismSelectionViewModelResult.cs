/*
 * Closing result of the payment mechanism dialog, NotSelected when the user cancelled.
 */
using Torraria.Dto.Payments;

namespace Torraria.Core.ViewModels.Checkout
{
    public class PaymentMechanismSelectionViewModelResult
    {
        public PaymentMechanismSelectionViewModelResult(PaymentMechanism paymentMechanism)
        {
            PaymentMechanism = paymentMechanism;
        }

        public PaymentMechanism PaymentMechanism { get; }
    }
}
