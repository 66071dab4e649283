/*
 * Sealed FunctionRequestDto subclass whose only data is a license plate number.
 */
using Newtonsoft.Json;

namespace Torraria.Dto.VehicleData
{
	public sealed class GetVehicleTypeRequestDto : FunctionRequestDto
	{
		[JsonProperty("license_plate_number")]
		public string LicensePlateNumber { get; set; }
	}
}
