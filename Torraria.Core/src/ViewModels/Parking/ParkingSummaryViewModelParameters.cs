/*
 * Parameter object that passes a parking promotion response, read-only, to the parking summary
 * view model.
 */
using Torraria.Domain.Models.Parking;

namespace Torraria.Core.ViewModels.Parking
{
    public class ParkingSummaryViewModelParameters
    {
        public ParkingPromotionGetResponse ParkingPromotion { get; }

        public ParkingSummaryViewModelParameters(ParkingPromotionGetResponse parkingPromotion)
        {
            ParkingPromotion = parkingPromotion;
        }
    }
}
