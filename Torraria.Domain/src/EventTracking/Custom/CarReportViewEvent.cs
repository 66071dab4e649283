/*
 * Tracks a car report view, taking car and premium flag from the report; a null report gives no
 * car fields and is_premium false.
 */
using Torraria.Domain.EventTracking.Contracts;
using Torraria.Domain.Models.CarReports;
using System.Collections.Generic;

namespace Torraria.Domain.EventTracking.Custom
{
	public class CarReportViewEvent : CarReportEvent
	{
		private readonly bool _isPremium;

		public CarReportViewEvent(CarReport carReport)
			: base(carReport?.Car)
		{
			_isPremium = carReport?.IsPremiumReport ?? false;
		}

		public override string TrackingId => "carReport_view";

		protected override void AddAdditionalParameters(Dictionary<string, object> parameters)
		{
			// bool.ToString gives "True" or "False", so lowering sends "true" or "false".
			parameters.Add("is_premium", _isPremium.ToString().ToLower());
		}
	}
}
