/*
 * Tracks a buy-more-credits checkout step whose id is built from the enum value's name, so a
 * member X gives checkout_buyMoreCredits_X; Parameters stays null.
 */
using Torraria.Domain.EventTracking.Contracts;
using Torraria.Domain.EventTracking.Helpers;

namespace Torraria.Domain.EventTracking.Custom
{
	public class CheckoutBuyMoreCreditsEvent : TrackingEvent
	{
		private readonly CheckoutBuyMoreCreditsEventType _checkoutBuyMoreCreditsEvent;

		public CheckoutBuyMoreCreditsEvent(CheckoutBuyMoreCreditsEventType checkoutBuyMoreCreditsEvent)
		{
			_checkoutBuyMoreCreditsEvent = checkoutBuyMoreCreditsEvent;
		}

		public override string TrackingId => $"checkout_buyMoreCredits_{_checkoutBuyMoreCreditsEvent.ToString()}";
	}
}
