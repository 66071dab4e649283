/*
 * Registers ProductPurchasePromotionsModelService as the implementation of
 * IProductPurchasePromotionsModelService through the IoC service's lazy singleton registration
 * when RegisterDependencies runs.
 */
using Torraria.Core.Features.ProductPurchasePromotions.Services;
using Torraria.Services.Features.Common.Services;
using Torraria.Services.Ioc.Contracts;

namespace Torraria.Core.Features.ProductPurchasePromotions.Ioc
{
    internal sealed class ProductPurchasePromotionDependencies : IDependenciesRegistry
    {
        public void RegisterDependencies(IIocService iocService)
        {
            iocService.LazyConstructAndRegisterSingleton<IProductPurchasePromotionsModelService, ProductPurchasePromotionsModelService>();
        }
    }
}
