/*
 * Function response holding the vehicle type as a nullable public field, mapped from the response
 * DTO.
 */
using Torraria.Domain.Models;

namespace Torraria.Services.Features.VehicleData.Dtos
{
    public sealed class GetVehicleTypeResponse : FunctionResponse
    {
        public VehicleType? VehicleType;
    }
}
