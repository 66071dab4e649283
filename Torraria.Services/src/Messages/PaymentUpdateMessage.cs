/*
 * Messenger message about a payment's product code and status. It is built either from a parsed
 * deep link plus a checkout URL, or directly from a product code and a status.
 */
using System;
using MvvmCross.Plugin.Messenger;
using Torraria.Dto.Payments;

namespace Torraria.Services.Messages
{
    public class PaymentUpdateMessage : MvxMessage
    {
        public PaymentUpdateMessage(object sender, PaymentDeepLinkMessage paymentDeepLink, string mollieCheckoutUrl)
            : base(sender)
        {
            ProductCode = paymentDeepLink.ProductCode;
            PaymentStatus = paymentDeepLink.PaymentStatus;
            OrderId = paymentDeepLink.OrderId;
            MollieCheckoutUrl = mollieCheckoutUrl;
        }

        /// <summary>
        /// Leaves OrderId as Guid.Empty and MollieCheckoutUrl null; both have public setters, so
        /// they can be assigned after construction.
        /// </summary>
        public PaymentUpdateMessage(object sender, string productCode, PaymentStatus paymentStatus)
            : base(sender)
        {
            ProductCode = productCode;
            PaymentStatus = paymentStatus;
        }

        public string ProductCode { get; }

        public PaymentStatus PaymentStatus { get; set; }

        public Guid OrderId { get; set; }

        public string MollieCheckoutUrl { get; set; }
    }
}
