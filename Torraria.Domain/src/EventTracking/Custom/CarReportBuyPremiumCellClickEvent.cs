/*
 * Car report event for a click on a buy-premium cell, tracked as carReport_buyPremiumCell_click;
 * its parameters are exactly the car fields CarReportEvent builds, or an empty dictionary when the
 * car is null.
 */
using Torraria.Domain.EventTracking.Contracts;
using Torraria.Domain.Models.CarReports;
using Torraria.Dto.CarReports;
using System.Collections.Generic;

namespace Torraria.Domain.EventTracking.Custom
{
	public class CarReportBuyPremiumCellClickEvent : CarReportEvent
	{
		private readonly string _buttonText;
		private readonly ReportSectionType _sectionType;

		public CarReportBuyPremiumCellClickEvent(ReportSectionType sectionType, string buttonText, Car car)
			: base(car)
		{
			_buttonText = buttonText;
			_sectionType = sectionType;
		}

		public override string TrackingId => "carReport_buyPremiumCell_click";

		protected override void AddAdditionalParameters(Dictionary<string, object> parameters)
		{
		}
	}
}
