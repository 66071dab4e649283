/*
 * MvvmCross messenger message with a license plate number and its subscription flag. Unlike
 * VehicleFavouriteStatusMessage, the constructor takes the plate first.
 */
using MvvmCross.Plugin.Messenger;

namespace Torraria.Services.Messages
{
    public class VehicleSubscriptionStatusMessage : MvxMessage
    {
        public VehicleSubscriptionStatusMessage(object sender, string licensePlateNumber, bool isSubscribed) : base(sender)
        {
            LicensePlateNumber = licensePlateNumber;
            IsSubscribed = isSubscribed;
        }

        public string LicensePlateNumber { get; }
        public bool IsSubscribed { get; }
    }
}
