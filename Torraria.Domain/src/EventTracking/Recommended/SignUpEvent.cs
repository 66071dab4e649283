/*
 * Sign-up event tracked as sign_up, always reporting the method as passwordless.
 */
using Torraria.Domain.EventTracking.Contracts;

namespace Torraria.Domain.EventTracking.Recommended
{
	public class SignUpEvent : AccountEvent
	{
		public override string TrackingId => "sign_up";

		public SignUpEvent()
			: base("passwordless")
		{ }
	}
}
