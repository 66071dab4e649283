/*
 * Registers the premium price promotion service and the product purchase promotion service through
 * LazyConstructAndRegisterSingleton. The class implements IDependenciesRegistry, so its
 * registration method is an instance member.
 */
using Torraria.Services.Features.Common.Services;
using Torraria.Services.Features.PricePromotions.Services;
using Torraria.Services.Features.PurchasePromotions.Services;
using Torraria.Services.Ioc.Contracts;
using JetBrains.Annotations;

namespace Torraria.Services.Features.PurchasePromotions.Ioc
{
    [UsedImplicitly]
    internal sealed class PurchasePromotionDependencies : IDependenciesRegistry
    {
        public void RegisterDependencies(IIocService iocService)
        {
            iocService.LazyConstructAndRegisterSingleton<IPremiumPricePromotionService, PremiumPricePromotionService>();
            iocService.LazyConstructAndRegisterSingleton<IProductPurchasePromotionsService, ProductPurchasePromotionsService>();
        }
    }
}
