/*
 * User property that passes an integer count to its base and reports it under the name
 * amount_parking_activity.
 */
namespace Torraria.Domain.EventTracking.UserProperties
{
	public class AmountParkingActivityUserProperty : UserProperty
	{
		public AmountParkingActivityUserProperty(int value) : base(value) { }

		public override string Name => "amount_parking_activity";
	}
}
