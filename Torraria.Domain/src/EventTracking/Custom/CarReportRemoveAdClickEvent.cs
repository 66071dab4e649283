/*
 * Tracks a remove-ad click by id alone; Parameters stays null.
 */
using Torraria.Domain.EventTracking.Contracts;

namespace Torraria.Domain.EventTracking.Custom
{
	public class CarReportRemoveAdClickEvent : TrackingEvent
	{
		public override string TrackingId => "carReport_removeAd_click";
	}
}
