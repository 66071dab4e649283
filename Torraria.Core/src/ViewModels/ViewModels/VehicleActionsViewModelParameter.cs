/*
 * Value-type parameter carrying a license plate number to the vehicle actions view model; a
 * default instance holds a null plate.
 */
namespace Torraria.Core.ViewModels.ViewModels
{
    public struct VehicleActionsViewModelParameter
    {
        public VehicleActionsViewModelParameter(string LicensePlateNumber) => this.LicensePlateNumber = LicensePlateNumber;

        public string LicensePlateNumber { get; set; }

        /// <summary>
        /// Lets callers deconstruct the parameter back into its plate number.
        /// </summary>
        public readonly void Deconstruct(out string LicensePlateNumber)
        {
            LicensePlateNumber = this.LicensePlateNumber;
        }
    }
}
