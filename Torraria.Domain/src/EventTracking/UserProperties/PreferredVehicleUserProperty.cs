/*
 * Reports the preferred vehicle under preferred_vehicle, string stored as given.
 */
namespace Torraria.Domain.EventTracking.UserProperties
{
	public class PreferredVehicleUserProperty : UserProperty
	{
		public override string Name => "preferred_vehicle";
		public PreferredVehicleUserProperty(string value)
			: base(value)
		{
		}
	}
}
