/*
 * Possible answers when the device is asked for a permission's current state.
 */
namespace Torraria.Domain.Models
{
	public enum DevicePermissionStatus
    {
        Denied,
        Disabled,
        Granted,
        Restricted,
        Unknown
    }
}
