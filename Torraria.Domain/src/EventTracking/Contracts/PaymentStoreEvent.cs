/*
 * Base for payment store events: each read of Parameters builds product code and license plate
 * from the checkout item, putting a "failure" entry first when the event type is failed.
 */
using Torraria.Domain.EventTracking.Helpers;
using Torraria.Domain.Models;
using System.Collections.Generic;

namespace Torraria.Domain.EventTracking.Contracts
{
	public abstract class PaymentStoreEvent : TrackingEvent
	{
		protected readonly PaymentEventType PaymentEventType;
		private readonly CheckoutItem _checkoutItem;
		private readonly string _failureReason;

		/// <summary>
		/// checkoutItem must not be null, since GetParameters reads its members without a check.
		/// </summary>
		public PaymentStoreEvent(PaymentEventType paymentEventType, CheckoutItem checkoutItem)
		{
			PaymentEventType = paymentEventType;
			_checkoutItem = checkoutItem;
		}

		/// <summary>
		/// Only this constructor sets the failure reason; with the other one, a failed event
		/// reports failure as null.
		/// </summary>
		public PaymentStoreEvent(PaymentEventType paymentEventType, string failureReason, CheckoutItem checkoutItem) : this(paymentEventType, checkoutItem)
		{
			_failureReason = failureReason;
		}

		public override Dictionary<string, object> Parameters => GetParameters();

		private Dictionary<string, object> GetParameters()
		{
			Dictionary<string, object> parameters;
			if (PaymentEventType == PaymentEventType.failed)
			{
				 parameters = new Dictionary<string, object>()
				{
					{"failure", _failureReason},
					{"product_code", _checkoutItem.ProductCode},
					{"licenseplate", _checkoutItem.LicensePlateNumber}
				};
			}
			else
			{
				parameters = new Dictionary<string, object>()
				{
					{"product_code", _checkoutItem.ProductCode},
					{"licenseplate", _checkoutItem.LicensePlateNumber}
				};
			}

			return parameters;
		}
	}
}
