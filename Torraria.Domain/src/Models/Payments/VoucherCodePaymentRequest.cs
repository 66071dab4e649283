using System;

namespace Torraria.Domain.Models.Payments
{
    /// <summary>
    /// Asks to pay for one product with a voucher code instead of money.
    /// </summary>
    public class VoucherCodePaymentRequest
    {
        //! Constructor
        public VoucherCodePaymentRequest(string voucherCode, Guid productId, string licensePlateNumber)
        {
            VoucherCode = voucherCode;
            ProductId = productId;
            LicensePlateNumber = licensePlateNumber;
        }

        //! The voucher code to pay
        public string VoucherCode { get; }

        //! The product to associate with payment
        public Guid ProductId { get; }

        //! The license plate number to attach for the purchase
        public string LicensePlateNumber { get; }
    }
}
