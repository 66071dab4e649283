/*
 * Reports the premium purchase count as amount_premium_purchases, stored as the int's string form.
 */
namespace Torraria.Domain.EventTracking.UserProperties
{
	public class AmountPremiumPurchasesUserProperty : UserProperty
	{
		public override string Name => "amount_premium_purchases";
		public AmountPremiumPurchasesUserProperty(int value)
			: base(value)
		{
		}
	}
}
