/*
 * Registers the AutoMapper maps for vehicle data. When the configuration is validated,
 * MemberList.Source requires every response-DTO member to be mapped, and MemberList.Destination
 * requires every request-DTO member to be filled.
 */
using AutoMapper;
using Torraria.Dto.VehicleData;
using Torraria.Services.Features.VehicleData.Dtos;

namespace Torraria.Services.Features.VehicleData.Mapping
{
    public sealed class VehicleDataMapping
    {
        public static void ConfigureMapping(IMapperConfigurationExpression cfg)
        {
            cfg.CreateMap<VehicleTypeDto, VehicleType>();
            cfg.CreateMap<GetVehicleTypeResponseDto, GetVehicleTypeResponse>(MemberList.Source);
            cfg.CreateMap<GetVehicleTypeRequest, GetVehicleTypeRequestDto>(MemberList.Destination);
        }
    }
}
