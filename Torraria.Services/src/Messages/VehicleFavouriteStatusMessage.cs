/*
 * MvvmCross messenger message announcing a vehicle's favourite flag. The constructor takes the
 * flag before the license plate number.
 */
using MvvmCross.Plugin.Messenger;

namespace Torraria.Services.Messages
{
    public class VehicleFavouriteStatusMessage : MvxMessage
    {
        public VehicleFavouriteStatusMessage(object sender, bool isFavourite, string licensePlateNumber) : base(sender)
        {
            IsFavourite = isFavourite;
            LicensePlateNumber = licensePlateNumber;
        }

        public bool IsFavourite { get; }
        public string LicensePlateNumber { get; }
    }
}
