/*
 * Checks that `HasActiveSubscription` counts a subscription as active until its end date plus its
 * grace days, with end dates set relative to the current UTC time, and as inactive when it has no
 * end date.
 */
using System;
using Torraria.Domain.Models.Payments;
using Xunit;

namespace Torraria.Tests.Domain
{
    public class TorrariaTierSubscriptionTests
    {
        [Theory]
        [InlineData(-3, 7, true)]   // ended, still inside the grace period
        [InlineData(-8, 7, false)]  // ended, grace period over
        public void ActiveUntilGracePeriodEnds(int endsInDays, int graceDays, bool active)
        {
            // Ending 3 days ago with 7 grace days leaves 4 days, so it is active; ending 8 days
            // ago is one day past the grace period.
            var subscription = new TorrariaTierSubscription
            {
                SubscriptionEndsDate = DateTime.UtcNow.AddDays(endsInDays),
                GracePeriodDays = graceDays
            };

            Assert.Equal(active, subscription.HasActiveSubscription());
        }

        [Fact]
        public void NoEndDateIsInactive()
        {
            Assert.False(new TorrariaTierSubscription { GracePeriodDays = 30 }.HasActiveSubscription());
        }
    }
}
