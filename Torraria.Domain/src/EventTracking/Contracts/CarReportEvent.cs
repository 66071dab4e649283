/*
 * Base for car report events: each read of Parameters builds a dictionary from the car's plate,
 * brand, make, model and construction year, then lets the subclass append its own entries.
 */
using Torraria.Domain.Models.CarReports;
using System.Collections.Generic;

namespace Torraria.Domain.EventTracking.Contracts
{
	public abstract class CarReportEvent : TrackingEvent
	{
		private readonly Car _car;

		protected CarReportEvent(Car car)
		{
			_car = car;
		}

		/// <summary>
		/// Called after the car entries are in, so subclasses only append; reusing one of those
		/// five keys throws, since Dictionary.Add rejects duplicates.
		/// </summary>
		protected abstract void AddAdditionalParameters(Dictionary<string, object> parameters);

		public override Dictionary<string, object> Parameters => GetParameters();

		private Dictionary<string, object> GetParameters()
		{
			var parameters = new Dictionary<string, object>();
			// A null car leaves out all five car keys, so the subclass starts from an empty
			// dictionary.
			if (_car != null)
			{
				parameters.Add("licenseplate", _car.LicensePlateNumber);
				parameters.Add("car_brand", _car.Brand);
				parameters.Add("car_make", _car.Make);
				parameters.Add("car_model", _car.Model);
				parameters.Add("car_construction_year", _car.ConstructionYear.ToString());
			}

			AddAdditionalParameters(parameters);
			return parameters;
		}
	}
}
