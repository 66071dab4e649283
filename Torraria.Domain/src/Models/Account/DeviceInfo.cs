/*
 * Describes the client: OS and version, app and version, manufacturer, edition and a tablet flag.
 */
namespace Torraria.Domain.Models.Account
{
	public class DeviceInfo
	{
		public string Os { get; set; }
		public string OsVersion { get; set; } 
		public string App { get; set; } 
		public string AppVersion { get; set; }
		public string Manufacturer { get; set; }
		public string Edition { get; set; }
		public bool Tablet { get; set; }
	}
}
