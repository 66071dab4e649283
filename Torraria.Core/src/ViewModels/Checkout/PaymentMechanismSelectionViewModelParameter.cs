/*
 * Carries the payment mechanism that the selection dialog shows as chosen when it opens.
 */
using Torraria.Dto.Payments;

namespace Torraria.Core.ViewModels.Checkout
{
    public class PaymentMechanismSelectionViewModelParameter
    {
        public PaymentMechanismSelectionViewModelParameter(PaymentMechanism paymentMechanism)
        {
            PaymentMechanism = paymentMechanism;
        }

        public PaymentMechanism PaymentMechanism { get; }
    }
}
