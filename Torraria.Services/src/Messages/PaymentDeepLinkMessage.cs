/*
 * Parses a payment deep link URL into a message. The path becomes the product code, and the query
 * supplies a numeric payment status, a GUID order id and an optional licence plate number. The
 * constructor parses in a fixed order, and an invalid status or order id throws
 * NotSupportedException from the constructor, so no partly filled message is ever returned.
 */
using System;
using MvvmCross.Plugin.Messenger;
using Torraria.Dto.Payments;

namespace Torraria.Services.Messages
{
    public class PaymentDeepLinkMessage : MvxMessage
    {
        private const string OrderIdParameter = "order_id";
        private const string PaymentStatusParameter = "payment_status";
        private const string LicensePlateNumberParameter = "license_plate_number";

        public string ProductCode { get; private set; }

        public PaymentStatus PaymentStatus { get; private set; }

        public Guid OrderId { get; private set; }

        public string LicensePlateNumber { get; }

        public PaymentDeepLinkMessage(object sender, string url)
            : base(sender)
        {
            var uri = new System.Uri(url);
            var queryString = System.Web.HttpUtility.ParseQueryString(uri.Query);

            // Slashes are trimmed from both ends, so the path "/parking/" gives the product code
            // "parking".
            SetOrderType(uri.AbsolutePath.Trim(new char[]{'/'}));
            SetpaymentStatus(queryString[PaymentStatusParameter]);
            SetOrderId(queryString[OrderIdParameter]);
            // Not validated; it is null when the parameter is absent.
            LicensePlateNumber = queryString[LicensePlateNumberParameter];
        }

        private void SetOrderId(string orderId)
        {
            // The order id must be GUID text; an absent parameter arrives as null, fails the parse
            // and throws.
            var isGuid = Guid.TryParse(orderId, out var orderIdGuid);

            if (isGuid)
            {
                this.OrderId = orderIdGuid;
            }
            else
            {
                throw new NotSupportedException("PaymentDeepLinkMessage does not support the orderId: " + orderId);
            }
        }

        private void SetOrderType(string productCode)
        {
            this.ProductCode = productCode;
        }

        private void SetpaymentStatus(string paymentStatus)
        {
            // The status must be numeric text: payment_status=2 is cast to the enum value 2, while
            // a name such as "Paid" or a missing parameter throws.
            var canParse = int.TryParse(paymentStatus, out var status);

            if (canParse)
            {
                this.PaymentStatus = (PaymentStatus)status;
            }
            else
            {
                throw new NotSupportedException("PaymentDeepLinkMessage does not support the payment status: " + paymentStatus);
            }
        }
    }
}
