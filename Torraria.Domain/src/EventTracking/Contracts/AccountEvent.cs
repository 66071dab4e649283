/*
 * Base for account events whose only parameter, "method", is the constructor's value,
 * "passwordless" by default; each read of Parameters builds a new dictionary.
 */
using System.Collections.Generic;

namespace Torraria.Domain.EventTracking.Contracts
{
	public abstract class AccountEvent : TrackingEvent
	{
		private readonly string _method;

		public AccountEvent(string method = "passwordless")
		{
			_method = method;
		}

		public override Dictionary<string, object> Parameters =>
			new Dictionary<string, object>()
			{
				{"method", _method}
			};
	}
}
