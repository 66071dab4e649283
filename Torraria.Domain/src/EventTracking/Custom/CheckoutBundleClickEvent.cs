/*
 * Tracks a click on a bundle promotion at checkout, sending the product code with the promotion's
 * title, old and new price, and product id, the id converted to a string.
 */
using Torraria.Domain.EventTracking.Contracts;
using Torraria.Domain.Models.Bundles;
using System.Collections.Generic;

namespace Torraria.Domain.EventTracking.Custom
{
	public class CheckoutBundleClickEvent : TrackingEvent
	{
		private readonly BundlePromotion _bundlePromotion;
		private readonly string _productCode;

		/// <summary>
		/// bundlePromotion must not be null, as Parameters reads its members without a check.
		/// </summary>
		public CheckoutBundleClickEvent(BundlePromotion bundlePromotion, string productCode)
		{
			_bundlePromotion = bundlePromotion;
			_productCode = productCode;
		}

		public override string TrackingId => "checkout_bundle_click";

		public override Dictionary<string, object> Parameters =>
			new Dictionary<string, object>()
			{
				{"product_code", _productCode},
				{"title", _bundlePromotion.Title},
				{"bundle_old_price", _bundlePromotion.OldPrice},
				{"bundle_new_price", _bundlePromotion.NewPrice},
				{"product_id", _bundlePromotion.ProductId.ToString()}
			};
	}
}
