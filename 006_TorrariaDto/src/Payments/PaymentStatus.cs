namespace Torraria.Dto.Payments
{
    /// <summary>
    /// Lower-case member names, so the enum name text matches the status strings; both canceled and
    /// cancelled exist as separate values.
    /// </summary>
    public enum PaymentStatus
    {
        open,
        pending,
        expired,
        failed,
        canceled,
        paid,
        active,
        suspended,
        cancelled
    }
}
