/*
 * Car report event for a PDF download click, appending clicked_from, the origin as the caller
 * names it, after the base car fields. Unlike its siblings, the constructor takes the car first.
 */
using Torraria.Domain.EventTracking.Contracts;
using Torraria.Domain.Models.CarReports;
using System.Collections.Generic;

namespace Torraria.Domain.EventTracking.Custom
{
	public class CarReportDownloadPdfClickEvent : CarReportEvent
	{
		private readonly string _clickedFrom;

		public CarReportDownloadPdfClickEvent(Car car, string clickedFrom)
			: base(car)
		{
			_clickedFrom = clickedFrom;
		}

		public override string TrackingId => "carReport_downloadPdf_click";

		protected override void AddAdditionalParameters(Dictionary<string, object> parameters)
		{
			parameters.Add("clicked_from", _clickedFrom);
		}
	}
}
