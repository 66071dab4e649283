using Torraria.Dto.Payments;
using System;

namespace Torraria.Domain.Models.Payments
{
    /// <summary>
    /// A user's tier subscription, which stays active for GracePeriodDays after
    /// SubscriptionEndsDate.
    /// </summary>
    public class TorrariaTierSubscription
    {
        //! Unique Id
        public Guid Id { get; set; }

        //! The product id of the subscription item 
        public string? ProductId { get; set; }

        //! The date the subscription will end
        public DateTime? SubscriptionEndsDate { get; set; }

        //! Cancellation date
        public DateTime? CancellationDate { get; set; }

        //! The status of the subscription
        public PaymentStatus Status { get; set; }

        //! Grace period days
        public int GracePeriodDays { get; set; }

        //! Determines if the TorrariaSubscription is still active 
        public bool HasActiveSubscription()
        {
            // A null end date lifts to null, and null >= now is false, so no end date means
            // inactive. Example: ended 3 days ago with 7 grace days gives active.
            return (SubscriptionEndsDate == null
                ? (DateTime?)null
                : SubscriptionEndsDate.Value.AddDays(GracePeriodDays)) >= DateTime.UtcNow;
        }
    }
}
