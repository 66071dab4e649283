/*
 * Payment states: lowercase members 0 to 8, PascalCase aliases with the same values, and further
 * states numbered from 9.
 */
namespace Torraria.Dto.Payments
{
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
        cancelled,
        /// <summary>
        /// Each alias reuses its lowercase value, so Open equals open; canceled (4) and cancelled
        /// (8) stay distinct.
        /// </summary>
        Open = open,
        Pending = pending,
        Expired = expired,
        Failed = failed,
        Canceled = canceled,
        Paid = paid,
        Active = active,
        Suspended = suspended,
        Cancelled = cancelled,
        /// <summary>
        /// Counts on from the alias before it, Cancelled = 8, so Unknown is 9 and ActionRequired is
        /// 21.
        /// </summary>
        Unknown,
        None,
        Failure,
        Fulfilled,
        WaitingForResponse,
        Reserved,
        Removed,
        ManuallyDebited,
        Authorized,
        MandateValid,
        MandateNotValidated,
        Aborted,
        ActionRequired,
        /// <summary>
        /// Success, Purchased and Completed all equal paid, 5.
        /// </summary>
        Success = paid,
        Purchased = Success,
        Completed = Paid
    }
}
