/*
 * MvvmCross messenger message carrying a license plate number and its comment text, both read-only
 * and set once at construction.
 */
using MvvmCross.Plugin.Messenger;

namespace Torraria.Services.Messages
{
    public class CarCommentUpdateMessage : MvxMessage
    {
        public CarCommentUpdateMessage(object sender, string licensePlateNumber, string comment) : base(sender)
        {
            LicensePlateNumber = licensePlateNumber;
            Comment = comment;
        }

        public string LicensePlateNumber { get; }
        public string Comment { get; }
    }
}
