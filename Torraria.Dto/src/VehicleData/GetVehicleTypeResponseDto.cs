/*
 * Adds an optional VehicleTypeDto to the base response; Json.NET serializes it even though it is a
 * public field, not a property.
 */
using Torraria.Dto.VehicleData;
using Newtonsoft.Json;

namespace Torraria.Dto.VehicleData
{
	public sealed class GetVehicleTypeResponseDto : FunctionResponseDto
	{
		[JsonProperty("vehicle_type")]
		public VehicleTypeDto? VehicleType;
	}
}
