/*
 * Reports the market valuation count as amount_market_valuations, converted from int to string.
 */
namespace Torraria.Domain.EventTracking.UserProperties
{
	public class AmountMarketValuationsUserProperty : UserProperty
	{
		public override string Name => "amount_market_valuations";
		public AmountMarketValuationsUserProperty(int value)
			: base(value)
		{
		}
	}
}
