/*
 * Tracks a share click under automarkt_share_click, sending the social host given at construction
 * as host_name in a dictionary built fresh on each read.
 */
using Torraria.Domain.EventTracking.Contracts;
using System.Collections.Generic;

namespace Torraria.Domain.EventTracking.Custom
{
	public class AutomarktSocialShareEvent : TrackingEvent
	{
		private readonly string _socialHost;

		public AutomarktSocialShareEvent(string socialHost)
		{
			_socialHost = socialHost;
		}

		public override string TrackingId => "automarkt_share_click";

		public override Dictionary<string, object> Parameters =>
			new Dictionary<string, object>()
			{
				{"host_name", _socialHost}
			};
	}
}
