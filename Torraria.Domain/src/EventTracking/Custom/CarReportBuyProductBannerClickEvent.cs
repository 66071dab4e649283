/*
 * Car report event for a buy-product banner click, appending product_code and click_event_id after
 * the car fields; neither key is among the base's five, so Dictionary.Add does not clash.
 */
using Torraria.Domain.EventTracking.Contracts;
using Torraria.Domain.Models.CarReports;
using System.Collections.Generic;

namespace Torraria.Domain.EventTracking.Custom
{
	public class CarReportBuyProductBannerClickEvent : CarReportEvent
	{
		private readonly string _productCode;
		private readonly string _clickEventId;

		public CarReportBuyProductBannerClickEvent(string productCode, string clickEventId, Car car)
			: base(car)
		{
			_productCode = productCode;
			_clickEventId = clickEventId;
		}

		public override string TrackingId => "carReport_buyProductBanner_click";

		protected override void AddAdditionalParameters(Dictionary<string, object> parameters)
		{
			parameters.Add("product_code", _productCode);
			parameters.Add("click_event_id", _clickEventId);
		}
	}
}
