/*
 * Car report event for a banner click: after the base car fields it appends url and
 * banner_click_id, both as passed in, so a null car yields just those two keys.
 */
using Torraria.Domain.EventTracking.Contracts;
using Torraria.Domain.Models.CarReports;
using System.Collections.Generic;

namespace Torraria.Domain.EventTracking.Custom
{
	public class CarReportBannerClickEvent : CarReportEvent
	{
		private readonly string _url;
		private readonly string _clickEventId;

		public CarReportBannerClickEvent(string url, string clickEventId, Car car)
			: base(car)
		{
			_url = url;
			_clickEventId = clickEventId;
		}

		public override string TrackingId => "carReport_banner_click";

		protected override void AddAdditionalParameters(Dictionary<string, object> parameters)
		{
			parameters.Add("url", _url);
			parameters.Add("banner_click_id", _clickEventId);
		}
	}
}
