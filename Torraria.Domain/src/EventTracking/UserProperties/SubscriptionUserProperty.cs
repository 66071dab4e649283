/*
 * Reports the subscription under subscription, sending "none" when the value is null or empty.
 */
namespace Torraria.Domain.EventTracking.UserProperties
{
	public class SubscriptionUserProperty : UserProperty
	{
		public override string Name => "subscription";
		public SubscriptionUserProperty(string value)
		: base(string.IsNullOrEmpty(value) ? "none" : value)
		{
		}
	}
}
