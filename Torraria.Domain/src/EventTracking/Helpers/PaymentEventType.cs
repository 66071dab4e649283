/*
 * Members differ only by case or wording yet each has its own value, so Success, success and
 * succeeded never compare equal.
 */
namespace Torraria.Domain.EventTracking.Helpers
{
    public enum PaymentEventType
    {
        cancelled,
        failed,
        started,
        succeeded,
        error,
        UnHandledError,
        Failed,
        success,
        cancel,
        UserCancelled,
        start,
        Success,
        Started,
        Start,
        Pending,
        Done
    }
}
