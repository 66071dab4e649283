/*
 * Reports the spotted vehicle count as amount_vehicles_spotted, converted from int to string.
 */
namespace Torraria.Domain.EventTracking.UserProperties
{
	public class AmountVehiclesSpottedUserProperty : UserProperty
	{
		public override string Name => "amount_vehicles_spotted";
		public AmountVehiclesSpottedUserProperty(int value)
			: base(value)
		{
		}
	}
}
