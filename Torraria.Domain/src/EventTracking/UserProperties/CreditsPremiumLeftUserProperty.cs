/*
 * Reports remaining premium credits as credits_premium_left, converted from int to string.
 */
namespace Torraria.Domain.EventTracking.UserProperties
{
	public class CreditsPremiumLeftUserProperty : UserProperty
	{
		public override string Name => "credits_premium_left";
		public CreditsPremiumLeftUserProperty(int value)
			: base(value)
		{
		}
	}
}
