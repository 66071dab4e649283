/*
 * Car report event for a click on a buy-premium lock, tracked as carReport_buyPremiumLock_click;
 * its parameters are exactly the car fields from CarReportEvent, empty when the car is null.
 */
using Torraria.Domain.EventTracking.Contracts;
using Torraria.Domain.Models.CarReports;
using Torraria.Dto.CarReports;
using System.Collections.Generic;

namespace Torraria.Domain.EventTracking.Custom
{
	public class CarReportBuyPremiumLockClickEvent : CarReportEvent
	{
		private readonly ReportSectionType _sectionType;
		private readonly string _cellTitle;

		public CarReportBuyPremiumLockClickEvent(ReportSectionType sectionType, string cellTitle, Car car)
			: base(car)
		{
			_sectionType = sectionType;
			_cellTitle = cellTitle;
		}

		public override string TrackingId => "carReport_buyPremiumLock_click";

		protected override void AddAdditionalParameters(Dictionary<string, object> parameters)
		{
		}
	}
}
