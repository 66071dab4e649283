/*
 * Reports the string given under preferred_my_vehicle, unchanged and null allowed.
 */
namespace Torraria.Domain.EventTracking.UserProperties
{
	public class PreferredMyVehicleUserProperty : UserProperty
	{
		public override string Name => "preferred_my_vehicle";
		public PreferredMyVehicleUserProperty(string value)
			: base(value)
		{
		}
	}
}
