/*
 * Car report event for an advert click: after the base car fields it adds the ad unit id under the
 * key add_unit_id. A null car sends only that key.
 */
using Torraria.Domain.EventTracking.Contracts;
using Torraria.Domain.Models.CarReports;
using System.Collections.Generic;

namespace Torraria.Domain.EventTracking.Custom
{
	public class CarReportAdvertClickEvent : CarReportEvent
	{
		private readonly string _adUnitId;

		public CarReportAdvertClickEvent(string adUnitId, Car car)
			: base(car)
		{
			_adUnitId = adUnitId;
		}

		public override string TrackingId => "carReport_advert_click";

		protected override void AddAdditionalParameters(Dictionary<string, object> parameters)
		{
			parameters.Add("add_unit_id", _adUnitId);
		}
	}
}
