/*
 * Reports the int passed in under amount_tcos, kept as its string form.
 */
namespace Torraria.Domain.EventTracking.UserProperties
{
	public class AmountTotalCostOfOwnershipUserProperty : UserProperty
	{
		public override string Name => "amount_tcos";
		public AmountTotalCostOfOwnershipUserProperty(int value)
			: base(value)
		{
		}
	}
}
