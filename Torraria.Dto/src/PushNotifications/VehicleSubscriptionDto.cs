/*
 * Identifies a vehicle by license plate number under the license_plate_number key.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.PushNotifications
{
	public class VehicleSubscriptionDto
	{
		[JsonProperty("license_plate_number")]
		public string LicensePlateNumber { get; set; }
	}
}
