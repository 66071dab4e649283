/*
 * Reports the vehicle subscription count as amount_vehicle_subs, converted from int to string.
 */
namespace Torraria.Domain.EventTracking.UserProperties
{
	public class AmountVehicleSubsciptionsUserProperty : UserProperty
	{
		public override string Name => "amount_vehicle_subs";
		public AmountVehicleSubsciptionsUserProperty(int value)
			: base(value)
		{
		}
	}
}
