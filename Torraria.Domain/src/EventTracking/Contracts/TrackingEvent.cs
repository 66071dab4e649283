/*
 * Root of tracked events; Parameters returns null unless a subclass overrides it.
 */
using System.Collections.Generic;

namespace Torraria.Domain.EventTracking.Contracts
{
	public abstract class TrackingEvent
	{
		public abstract string TrackingId { get; }

		public virtual Dictionary<string, object> Parameters { get; }
	}
}
