/*
 * Carries the license plate number for a vehicle-type request; VehicleDataMapping maps it to
 * GetVehicleTypeRequestDto.
 */
namespace Torraria.Services.Features.VehicleData.Dtos
{
    public sealed class GetVehicleTypeRequest
    {
        public string LicensePlateNumber { get; set; }
    }
}
