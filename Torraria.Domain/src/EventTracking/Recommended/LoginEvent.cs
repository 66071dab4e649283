/*
 * Login event tracked as login, always reporting the method as passwordless.
 */
using Torraria.Domain.EventTracking.Contracts;

namespace Torraria.Domain.EventTracking.Recommended
{
	public class LoginEvent : AccountEvent
	{
		public override string TrackingId => "login";

		public LoginEvent()
			: base("passwordless")
		{
		}
	}
}
