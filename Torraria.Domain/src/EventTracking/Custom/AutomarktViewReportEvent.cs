/*
 * Tracks a view-report click under automarkt_viewReport_click; its only parameter, licenseplate,
 * is the plate exactly as passed in, placed in a new dictionary on every read.
 */
using Torraria.Domain.EventTracking.Contracts;
using System.Collections.Generic;

namespace Torraria.Domain.EventTracking.Custom
{
	public class AutomarktViewReportEvent : TrackingEvent
	{
		private readonly string _licensePlateNumber;

		public AutomarktViewReportEvent(string licensePlateNumber)
		{
			_licensePlateNumber = licensePlateNumber;
		}

		public override string TrackingId => "automarkt_viewReport_click";

		public override Dictionary<string, object> Parameters =>
			new Dictionary<string, object>()
			{
				{"licenseplate", _licensePlateNumber}
			};
	}
}
