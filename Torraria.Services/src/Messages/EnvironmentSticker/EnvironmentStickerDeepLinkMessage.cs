/*
 * Turns an environment sticker deep link into a messenger message by reading sticker_id and
 * payment_status from the URL query. The constructor throws unless both values parse, so every
 * constructed message starts with a parsed StickerId and PaymentStatus.
 */
using Torraria.Dto.Payments;
using MvvmCross.Plugin.Messenger;
using System;
using System.Collections.Specialized;
using System.Web;

namespace Torraria.Services.Messages.EnvironmentSticker
{
    public class EnvironmentStickerDeepLinkMessage : MvxMessage
    {
        private const string StickerIdParameter = "sticker_id";
        private const string PaymentStatusParameter = "payment_status";

        public EnvironmentStickerDeepLinkMessage(object sender, string url) : base(sender)
        {
            // new Uri throws for a relative or malformed URL, and a parameter absent from the
            // query comes back as null.
            var uri = new Uri(url);
            NameValueCollection parsedQuery = HttpUtility.ParseQueryString(uri.Query);
            SetStickerId(parsedQuery[StickerIdParameter]);
            SetPaymentStatus(parsedQuery[PaymentStatusParameter]);
        }

        public Guid StickerId
        {
            get;
            private set;
        }

        public PaymentStatus PaymentStatus
        {
            get;
            set;
        }

        private void SetStickerId(string stickerId)
        {
            // A null or non-GUID value throws NotSupportedException.
            bool convertedSuccessfully = Guid.TryParse(stickerId, out Guid convertedGuid);
            if (!convertedSuccessfully)
            {
                throw new NotSupportedException($"EnvironmentStickerDeepLinkMessage does not support the stickerId: {stickerId}");
            }
            StickerId = convertedGuid;
        }

        private void SetPaymentStatus(string paymentStatus)
        {
            // Enum.TryParse matches member names case-sensitively and also accepts numeric
            // strings, even ones not defined in the enum, such as 99.
            bool convertedSuccessfully = Enum.TryParse(paymentStatus, out PaymentStatus convertedPaymentStatus);
            if (!convertedSuccessfully)
            {
                throw new NotSupportedException($"EnvironmentStickerDeepLinkMessage does not support the payment status: {paymentStatus}");
            }
            PaymentStatus = convertedPaymentStatus;
        }
    }
}
