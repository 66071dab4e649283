/*
 * Tracks a use-credit checkout step; the id appends the enum value's name to checkout_useCredit_,
 * and Parameters stays null.
 */
using Torraria.Domain.EventTracking.Contracts;
using Torraria.Domain.EventTracking.Helpers;

namespace Torraria.Domain.EventTracking.Custom
{
	public class CheckoutUseCreditEvent : TrackingEvent
	{
		private readonly CheckoutUseCreditEventType _checkoutUseCreditEvent;

		public CheckoutUseCreditEvent(CheckoutUseCreditEventType checkoutUseCreditEvent)
		{
			_checkoutUseCreditEvent = checkoutUseCreditEvent;
		}

		public override string TrackingId => $"checkout_useCredit_{_checkoutUseCreditEvent}";
	}
}
