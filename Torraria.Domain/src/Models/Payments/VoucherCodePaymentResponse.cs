namespace Torraria.Domain.Models.Payments
{
    /// <summary>
    /// Result of redeeming a voucher; Errors explains a failure.
    /// </summary>
    public class VoucherCodePaymentResponse
    {
        //! Error message
        public string? Errors { get; set; }

        //! Was the voucher payment successful
        public bool IsSuccess { get; set; }
    }
}
