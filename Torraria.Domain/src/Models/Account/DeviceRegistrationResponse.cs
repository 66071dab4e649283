/*
 * Carries the auth token returned after a device registration.
 */
namespace Torraria.Domain.Models.Account
{
	public class DeviceRegistrationResponse
	{
		public string AuthToken { get; set; }
	}
}
