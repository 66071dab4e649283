/*
 * Registers ProductsPromotionService as the implementation of IProductsPromotionService, using the
 * IoC service's lazy singleton registration.
 */
using Torraria.Core.Features.ProductsPromotion.Services;
using Torraria.Services.Features.Common.Services;
using Torraria.Services.Ioc.Contracts;

namespace Torraria.Core.Features.ProductsPromotion.Ioc
{
    internal sealed class ProductsPromotionDependencies : IDependenciesRegistry
    {
        public void RegisterDependencies(IIocService iocService)
        {
            iocService.LazyConstructAndRegisterSingleton<IProductsPromotionService, ProductsPromotionService>();
        }
    }
}
