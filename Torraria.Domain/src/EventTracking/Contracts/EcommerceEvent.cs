/*
 * Base for ecommerce events priced in EUR: the constructor stores one product and wraps it in a
 * single-entry list serialized as "items", while each read of Parameters builds currency, coupon,
 * value, product code, name and license plate, then calls the subclass hook.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace Torraria.Domain.EventTracking.Contracts
{
	public abstract class EcommerceEvent : TrackingEvent
	{
		private readonly string _productName;
		private readonly string _productCode;
		private readonly double _productPrice;
		private readonly string _licensePlate;

		[JsonProperty("items")]
		public List<ProductItemEvent> ProductItems { get; }

		protected EcommerceEvent(string productName, string productCode, double productPrice, string licensePlate)
		{
			Currency = "EUR";
			_productName = productName;
			_productCode = productCode;
			_productPrice = productPrice;
			_licensePlate = licensePlate;
			ProductItems = new List<ProductItemEvent>()
			{
				new ProductItemEvent(productName, productCode, productPrice, "EUR")
			};
		}

		public override Dictionary<string, object> Parameters => GetParameters();

		private Dictionary<string, object> GetParameters()
		{
			var parameters =  new Dictionary<string, object>()
			{
				{"currency", Currency},
				{"coupon", Coupon},
				{"value", Value},
				{"product_code", _productCode},
				{"product_name", _productName},
				{"licenseplate", _licensePlate},
			};

			// Runs last, so subclasses only append; reusing a key such as product_code throws from
			// Dictionary.Add.
			AddAdditionalParameters(parameters);
			return parameters;
		}

		protected virtual void AddAdditionalParameters(Dictionary<string, object> parameters)
		{
		}

		public string Currency { get; }

		public string Coupon { get; }

		/// <summary>
		/// Always equals the product price given to the constructor.
		/// </summary>
		public double Value => _productPrice;
	}
}
