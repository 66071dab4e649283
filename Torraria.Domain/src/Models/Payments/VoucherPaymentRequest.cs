/*
 * Carries one voucher payment whose three values are set once by the constructor and cannot change
 * afterwards.
 */
using System;
using Torraria.Dto.Payments;

namespace Torraria.Domain.Models.Payments
{
    public class VoucherPaymentRequest
    {
        public VoucherPaymentRequest(string voucherCode, Guid productId, string licensePlateNumber)
        {
            VoucherCode = voucherCode;
            ProductId = productId;
            LicensePlateNumber = licensePlateNumber;
        }

        public string VoucherCode { get; }

        public Guid ProductId { get; }

        public string LicensePlateNumber { get; }

        /// <summary>
        /// Not taken as a constructor argument, because every instance reports the voucher
        /// mechanism.
        /// </summary>
        public PaymentMechanism PaymentMechanism => PaymentMechanism.Voucher;
    }
}
