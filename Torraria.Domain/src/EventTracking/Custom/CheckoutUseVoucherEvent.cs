/*
 * Tracks a use-voucher checkout step; interpolation appends the enum value's name to
 * checkout_useVoucher_, as ToString would, and Parameters stays null.
 */
using Torraria.Domain.EventTracking.Contracts;
using Torraria.Domain.EventTracking.Helpers;

namespace Torraria.Domain.EventTracking.Custom
{
	public class CheckoutUseVoucherEvent : TrackingEvent
	{
		private readonly CheckoutUseVoucherEventType _checkoutUseVoucherEventType;

		public CheckoutUseVoucherEvent(CheckoutUseVoucherEventType checkoutUseVoucherEventType)
		{
			_checkoutUseVoucherEventType = checkoutUseVoucherEventType;
		}

		public override string TrackingId => $"checkout_useVoucher_{_checkoutUseVoucherEventType}";
	}
}
