/*
 * Reports the purchase count as amount_purchases, with the int stored as text.
 */
namespace Torraria.Domain.EventTracking.UserProperties
{
	public class AmountPurchasesUserProperty : UserProperty
	{
		public override string Name => "amount_purchases";
		public AmountPurchasesUserProperty(int value)
			: base(value)
		{
		}
	}
}
