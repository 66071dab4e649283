/*
 * Ecommerce event for a completed purchase, tracked as purchase; its parameters and single-item
 * list come unchanged from EcommerceEvent, with currency EUR and value equal to the price.
 */
using Torraria.Domain.EventTracking.Contracts;
using Torraria.Dto.Payments;

namespace Torraria.Domain.EventTracking.Recommended
{
	public class PurchaseEvent : EcommerceEvent
	{
		private readonly PaymentMechanism _paymentMechanism;

		public override string TrackingId => "purchase";

		public PurchaseEvent(string productName, string productCode, double productPrice, string licensePlate, PaymentMechanism paymentMechanism)
			: base(productName, productCode, productPrice, licensePlate)
		{
			_paymentMechanism = paymentMechanism;
		}
	}
}
