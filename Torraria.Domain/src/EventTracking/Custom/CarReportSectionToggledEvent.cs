/*
 * Car report event for expanding or collapsing a report section, appending section_name and
 * expanded after the car fields.
 */
using Torraria.Domain.EventTracking.Contracts;
using Torraria.Domain.Models.CarReports;
using System.Collections.Generic;

namespace Torraria.Domain.EventTracking.Custom
{
	public class CarReportSectionToggledEvent : CarReportEvent
	{
		private readonly string _sectionName;
		private readonly bool _isExpanded;

		public CarReportSectionToggledEvent(string sectionName, bool isExpanded, Car car)
			: base(car)
		{
			_sectionName = sectionName;
			_isExpanded = isExpanded;
		}

		public override string TrackingId => "carReport_section_toggle";

		protected override void AddAdditionalParameters(Dictionary<string, object> parameters)
		{
			parameters.Add("section_name", _sectionName);
			// expanded is stored as a boxed bool, not a string, unlike is_premium in
			// CarReportViewEvent.
			parameters.Add("expanded", _isExpanded);
		}
	}
}
