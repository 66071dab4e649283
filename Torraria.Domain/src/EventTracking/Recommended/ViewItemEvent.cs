/*
 * Ecommerce event for viewing a product, passing the car's plate to the base and then appending
 * brand, make, model and construction year.
 */
using Torraria.Domain.EventTracking.Contracts;
using Torraria.Domain.Models.CarReports;
using System.Collections.Generic;

namespace Torraria.Domain.EventTracking.Recommended
{
	public class ViewItemEvent : EcommerceEvent
	{
		private readonly Car _car;

		public override string TrackingId => "view_item";

		public ViewItemEvent(string productName, string productCode, double productPrice, Car car)
			: base(productName, productCode, productPrice, car?.LicensePlateNumber)
		{
			_car = car;
		}

		protected override void AddAdditionalParameters(Dictionary<string, object> parameters)
		{
			// A null car gives a null licenseplate in the base entries and no car keys here.
			if (_car != null)
			{
				parameters.Add("car_brand", _car.Brand);
				parameters.Add("car_make", _car.Make);
				parameters.Add("car_model", _car.Model);
				parameters.Add("car_construction_year", _car.ConstructionYear.ToString());
			}
		}
	}
}
