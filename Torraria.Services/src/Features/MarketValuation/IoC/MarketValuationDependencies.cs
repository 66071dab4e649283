/*
 * Registers the market valuation service, the request service and the client with the IoC
 * container through LazyConstructAndRegisterSingleton. Each interface then resolves to the
 * implementation named beside it.
 */
using Torraria.Services.Features.Common.Services;
using Torraria.Services.Features.MarketValuation.Client;
using Torraria.Services.Features.MarketValuation.Service;
using Torraria.Services.Ioc.Contracts;
using JetBrains.Annotations;

namespace Torraria.Services.Features.MarketValuation.IoC
{
    public static class MarketValuationDependencies
    {
        public static void RegisterDependencies(IIocService iocService)
        {
            iocService.LazyConstructAndRegisterSingleton<IMarketValuationService, MarketValuationService>();
            iocService.LazyConstructAndRegisterSingleton<IMarketValuationRequestService, MarketValuationRequestService>();
            iocService.LazyConstructAndRegisterSingleton<IMarketValuationClient, MarketValuationClient>();
        }
    }
}
