/*
 * Reports purchased premium credits under credits_premium, converted from int to string.
 */
namespace Torraria.Domain.EventTracking.UserProperties
{
	public class CreditsPremiumPurchasedUserProperty : UserProperty
	{
		public override string Name => "credits_premium";
		public CreditsPremiumPurchasedUserProperty(int value)
			: base(value)
		{
		}
	}
}
