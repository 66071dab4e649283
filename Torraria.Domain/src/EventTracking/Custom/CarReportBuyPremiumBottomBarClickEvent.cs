/*
 * Car report event for a click on the buy-premium bottom bar, appending the button's text as
 * button_text after the car fields the base class collects.
 */
using Torraria.Domain.EventTracking.Contracts;
using Torraria.Domain.Models.CarReports;
using System.Collections.Generic;

namespace Torraria.Domain.EventTracking.Custom
{
	public class CarReportBuyPremiumBottomBarClickEvent : CarReportEvent
	{
		private readonly string _buttonText;

		public CarReportBuyPremiumBottomBarClickEvent(string buttonText, Car car)
			: base(car)
		{
			_buttonText = buttonText;
		}

		public override string TrackingId => "carReport_buyPremiumBottomBar_click";

		protected override void AddAdditionalParameters(Dictionary<string, object> parameters)
		{
			parameters.Add("button_text", _buttonText);
		}
	}
}
