/*
 * Builds a parking account update from a URL. It reads the status query parameter and parses it by
 * enum name into a PaymentStatus, and any value it can't parse throws NotSupportedException.
 */
using System;
using MvvmCross.Plugin.Messenger;
using Torraria.Dto.Payments;
using Xamarin.Essentials;

namespace Torraria.Services.Messages
{
    public class ParkingAccountUpdateMessage : MvxMessage
    {
        private const string StatusParameter = "status";

        public PaymentStatus PaymentStatus { get; private set; }

        /// <summary>
        /// True for either mandate status, whether validated or not yet validated.
        /// </summary>
        public bool HasMandate => PaymentStatus == PaymentStatus.MandateValid || PaymentStatus == PaymentStatus.MandateNotValidated;

        public ParkingAccountUpdateMessage(object sender, string url)
            : base(sender)
        {
            // The URL must be absolute; System.Uri throws a UriFormatException for a relative or
            // malformed string.
            var uri = new System.Uri(url);
            var queryString = System.Web.HttpUtility.ParseQueryString(uri.Query);

            SetpaymentStatus(queryString[StatusParameter]);
        }

        private void SetpaymentStatus(string paymentStatus)
        {
            // Accepts member names, matched case-sensitively, or numeric text. A missing parameter
            // comes back as null, which fails the parse and throws.
            if (Enum.TryParse(paymentStatus, out PaymentStatus status))
            {
                this.PaymentStatus = status;
            }
            else
            {
                throw new NotSupportedException("ParkingAccountUpdateMessage does not support the payment status: " + paymentStatus);
            }
        }
    }
}
