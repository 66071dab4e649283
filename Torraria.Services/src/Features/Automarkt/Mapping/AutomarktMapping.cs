/*
 * Registers the AutoMapper maps for the Automarkt feature on a configuration expression, so
 * ConfigureMapping must run before the mapper is built. Request types map toward their Dto
 * counterparts. Response, advertisement and summary Dto types map back into non-Dto models. Each
 * pair is one-way: no reverse maps are added, so mapping in the other direction needs its own
 * CreateMap.
 */
using AutoMapper;
using Torraria.Domain.Models.Automarkt;
using Torraria.Dto.Advertisements;
using Torraria.Dto.Automarkt;
using Torraria.Services.Features.Automarkt.Dtos;

namespace Torraria.Services.Features.Automarkt.Mapping
{
    public static class AutomarktMapping
    {
        public static void ConfigureMapping(IMapperConfigurationExpression cfg)
        {
            cfg.CreateMap<GetAutomarktAdvertisementsRequest, GetAutomarktAdvertisementsRequestDto>();
            cfg.CreateMap<AutomarktAdvertisementsFilter, AutomarktAdvertisementsFilterDto>();

            cfg.CreateMap<GetAutomarktAdvertisementsResponseDto, GetAutomarktAdvertisementsResponse>();
            cfg.CreateMap<AutomarktAdvertisementSummaryDto, AutomarktAdvertisementSummary>();
            cfg.CreateMap<Supplier, AutomarktAdSupplier>();

            cfg.CreateMap<GetAutomarktAdvertisementsCountRequest, GetAutomarktAdvertisementsCountRequestDto>();

            cfg.CreateMap<GetAutomarktAdvertisementsCountResponseDto, GetAutomarktAdvertisementsCountResponse>();
            cfg.CreateMap<GetAutomarktBrandsAndModelsResponseDto, GetAutomarktBrandsAndModelsResponse>();

            cfg.CreateMap<AutomarktAdvertisementDto, AutomarktAdvertisement>();
            cfg.CreateMap<GetAutomarktAdvertisementResponseDto, GetAutomarktAdvertisementResponse>();
            cfg.CreateMap<GetAutomarktAdvertisementRequest, GetAutomarktAdvertisementRequestDto>();

            cfg.CreateMap<AddAutomarktEventRequest, AddAutomarktEventRequestDto>();
            cfg.CreateMap<AddAutomarktEventResponseDto, AddAutomarktEventResponse>();

            cfg.CreateMap<SendEmailToSellerRequest, SendEmailToSellerRequestDto>();
            // MemberList.Source makes configuration validation check that every source member is
            // mapped, instead of every destination member. Destination members with no source
            // counterpart therefore do not fail validation.
            cfg.CreateMap<SendEmailToSellerResponseDto, SendEmailToSellerResponse>(MemberList.Source);
        }
    }
}
