/*
 * Reports purchased market valuation credits as credits_mv, converted from int to string.
 */
namespace Torraria.Domain.EventTracking.UserProperties
{
	public class CreditsMarketValuationPurchasedUserProperty : UserProperty
	{
		public override string Name => "credits_mv";
		public CreditsMarketValuationPurchasedUserProperty(int value)
			: base(value)
		{
		}
	}
}
