/*
 * Ecommerce event for starting checkout, adding product_promotions_count as an int after the base
 * currency, coupon, value, product and plate entries.
 */
using Torraria.Domain.EventTracking.Contracts;
using System.Collections.Generic;

namespace Torraria.Domain.EventTracking.Recommended
{
	public class BeginCheckoutEvent : EcommerceEvent
	{
		private readonly int _productPromotionsCount;

		public override string TrackingId => "begin_checkout";

		public BeginCheckoutEvent(string productName, string productCode, double productPrice, string licensePlate, int productPromotionsCount)
			: base(productName, productCode, productPrice, licensePlate)
		{
			_productPromotionsCount = productPromotionsCount;
		}

		protected override void AddAdditionalParameters(Dictionary<string, object> parameters)
		{
			// The count is stored as given; nothing here rejects zero or negative values.
			parameters.Add("product_promotions_count", _productPromotionsCount);
		}
	}
}
