/*
 * Car report event for a link button click, appending the host name as host_name after the car
 * fields; the dictionary is rebuilt on each read of Parameters.
 */
using Torraria.Domain.EventTracking.Contracts;
using Torraria.Domain.Models.CarReports;
using System.Collections.Generic;

namespace Torraria.Domain.EventTracking.Custom
{
	public class CarReportLinkButtonClickEvent : CarReportEvent
	{
		private readonly string _hostName;

		public CarReportLinkButtonClickEvent(string hostName, Car car)
			: base(car)
		{
			_hostName = hostName;
		}

		public override string TrackingId => "carReport_linkButton_click";

		protected override void AddAdditionalParameters(Dictionary<string, object> parameters)
		{
			parameters.Add("host_name", _hostName);
		}
	}
}
