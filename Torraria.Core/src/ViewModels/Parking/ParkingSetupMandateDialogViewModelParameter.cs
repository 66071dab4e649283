/*
 * Empty parameter type for opening the mandate dialog; it carries no data.
 */
namespace Torraria.Core.ViewModels.Parking
{
    public class ParkingSetupMandateDialogViewModelParameter
    {
        public ParkingSetupMandateDialogViewModelParameter()
        {
        }
    }
}
