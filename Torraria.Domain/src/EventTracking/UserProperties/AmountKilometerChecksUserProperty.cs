/*
 * Reports the kilometer check count under amount_kilometer_checks, stored as its decimal string.
 */
namespace Torraria.Domain.EventTracking.UserProperties
{
	public class AmountKilometerChecksUserProperty : UserProperty
	{
		public override string Name => "amount_kilometer_checks";
		public AmountKilometerChecksUserProperty(int value)
			: base(value)
		{
		}
	}
}
