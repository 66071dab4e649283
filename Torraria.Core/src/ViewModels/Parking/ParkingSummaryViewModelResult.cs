/*
 * Empty result type for the parking summary view model; it carries no data.
 */
namespace Torraria.Core.ViewModels.Parking
{
    public class ParkingSummaryViewModelResult
    {
        public ParkingSummaryViewModelResult()
        {
        }
    }
}
