/*
 * Reports an API failure under the id api_failure, with the given failure text as its single
 * parameter, rebuilt on every read.
 */
using Torraria.Domain.EventTracking.Contracts;
using System.Collections.Generic;

namespace Torraria.Domain.EventTracking.Custom
{
	public class ApiFailureEvent : TrackingEvent
	{
		private readonly string _failure;

		public ApiFailureEvent(string failure)
		{
			_failure = failure;
		}

		public override string TrackingId => "api_failure";

		public override Dictionary<string, object> Parameters =>
			new Dictionary<string, object>()
			{
				{"failure", _failure}
			};
	}
}
