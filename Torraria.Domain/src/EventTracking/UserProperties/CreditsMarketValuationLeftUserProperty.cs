/*
 * Reports remaining market valuation credits as credits_mv_left, converted from int to string.
 */
namespace Torraria.Domain.EventTracking.UserProperties
{
	public class CreditsMarketValuationLeftUserProperty : UserProperty
	{
		public override string Name => "credits_mv_left";
		public CreditsMarketValuationLeftUserProperty(int value)
			: base(value)
		{
		}
	}
}
