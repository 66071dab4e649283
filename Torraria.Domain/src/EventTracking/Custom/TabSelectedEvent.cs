/*
 * Tracks a tab selection under tab_selected, sending the tab title as name.
 */
using Torraria.Domain.EventTracking.Contracts;
using System.Collections.Generic;

namespace Torraria.Domain.EventTracking.Custom
{
	public class TabSelectedEvent : TrackingEvent
	{
		private readonly string _tabTitle;

	    /// <summary>
	    /// Leaves the title null, so name is still sent, with a null value.
	    /// </summary>
	    public TabSelectedEvent()
	    {
	    }

	    public TabSelectedEvent(string tabTitle)
		{
			_tabTitle = tabTitle;
		}

		public override string TrackingId => "tab_selected";

		public override Dictionary<string, object> Parameters =>
			new Dictionary<string, object>
			{
				{"name", _tabTitle}
			};
	}
}
