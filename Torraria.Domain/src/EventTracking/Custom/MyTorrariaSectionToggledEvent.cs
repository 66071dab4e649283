/*
 * Tracks expanding or collapsing a section outside car reports, sending section_name and expanded
 * with no car fields; expanded is a boxed bool rather than a string.
 */
using Torraria.Domain.EventTracking.Contracts;
using System.Collections.Generic;

namespace Torraria.Domain.EventTracking.Custom
{
	public class MyTorrariaSectionToggledEvent : TrackingEvent
	{
		private readonly string _sectionName;
		private readonly bool _isExpanded;

		public MyTorrariaSectionToggledEvent(string sectionName, bool isExpanded)
		{
			_sectionName = sectionName;
			_isExpanded = isExpanded;
		}

		public override string TrackingId => "myTorraria_section_toggle";

		public override Dictionary<string, object> Parameters =>
			new Dictionary<string, object>()
			{
				{"section_name", _sectionName},
				{"expanded", _isExpanded}
			};
	}
}
