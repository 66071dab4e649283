/*
 * Result returned when the mandate dialog closes, carrying the single payment status chosen by
 * whichever path closed it.
 */
using Torraria.Dto.Payments;

namespace Torraria.Core.ViewModels.Parking
{
    public class ParkingSetupMandateDialogViewModelResult
    {
        public ParkingSetupMandateDialogViewModelResult(PaymentStatus paymentStatus)
        {
            PaymentStatus = paymentStatus;
        }
        
        public PaymentStatus PaymentStatus { get; }
    }
}
