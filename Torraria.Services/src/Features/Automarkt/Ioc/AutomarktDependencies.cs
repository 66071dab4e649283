/*
 * Registers the Automarkt service, client, filter, tracking and seller-email validation types with
 * the IoC container, each one as a singleton.
 */
using Torraria.Services.Features.Automarkt.Client;
using Torraria.Services.Features.Automarkt.Service;
using Torraria.Services.Features.Automarkt.Validation;
using Torraria.Services.Features.Common.Services;

namespace Torraria.Services.Features.Automarkt.Ioc
{
    public static class AutomarktDependencies
    {
        public static void RegisterDependencies(IIocService iocService)
        {
            iocService.LazyConstructAndRegisterSingleton<IAutomarktService, AutomarktService>();
            iocService.LazyConstructAndRegisterSingleton<IAutomarktClient, AutomarktClient>();
            iocService.LazyConstructAndRegisterSingleton<IAutomarktFilterService, AutomarktFilterService>();
            iocService.LazyConstructAndRegisterSingleton<IAutomarktTrackingService, AutomarktTrackingService>();
            // The validator interface maps to SendSendEmailToToSellerRequestValidator, so look for
            // that exact class name when tracing it.
            iocService.LazyConstructAndRegisterSingleton<ISendEmailToSellerRequestValidator, SendSendEmailToToSellerRequestValidator>();
        }
    }
}
