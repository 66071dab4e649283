/*
 * Configures AutoMapper for market valuations. Client DTOs map onto domain models, and a user's
 * request maps onto the DTO sent when a pending valuation is consumed. Request option selections
 * pass through the converter below, so Yes and No arrive as true and false and any other value
 * arrives as null.
 */
using AutoMapper;
using Torraria.Domain.Models.MarketValuations;
using Torraria.Dto.MarketValuation;
using System;
using Xamarin.Essentials;

namespace Torraria.Services.Features.MarketValuation.Mapping
{
    public static class MarketValuationMapping
    {
        public static void ConfigureMapping(IMapperConfigurationExpression cfg)
        {
            cfg.CreateMap<MarketValuationRequestOptionSelection, bool?>().ConvertUsing<MarketValuationOptionSelectionTypeConverter>();

            // Lets AutoMapper match a source member ending in "Selection" to a destination member
            // without that suffix. Together with the converter map above, selection members fill
            // bool? fields.
            cfg.RecognizePostfixes("Selection");
            cfg.CreateMap<MarketValuationRequest, ConsumePendingMarketValuationRequestDto>();
            cfg.CreateMap<MarketValuationDto, MarketValuationData>();
            cfg.CreateMap<MarketValuationVehicleDto, MarketValuationVehicle>();
            cfg.CreateMap<MarketValuationAdvertDto, MarketValuationAdvert>();
            cfg.CreateMap<MarketValuationVehicleAdvertDto, MarketValuationVehicleAdvert>();
        }
    }

    public class MarketValuationOptionSelectionTypeConverter : ITypeConverter<MarketValuationRequestOptionSelection, bool?>
    {
        public bool? Convert(MarketValuationRequestOptionSelection source, bool? destination, ResolutionContext context)
        {
            switch (source)
            {
                case MarketValuationRequestOptionSelection.Yes:
                    return true;

                case MarketValuationRequestOptionSelection.No:
                    return false;

                default:
                    // Any value other than Yes or No leaves the answer unspecified.
                    return null;
            }
        }
    }
}
