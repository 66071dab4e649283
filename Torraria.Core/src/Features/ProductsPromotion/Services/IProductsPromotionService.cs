/*
 * Fetches promotion list items asynchronously, either for products in general or only for
 * environment sticker products.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Core.Features.ProductsPromotion.ViewModels;

namespace Torraria.Core.Features.ProductsPromotion.Services
{
    public interface IProductsPromotionService
    {
        Task<List<IProductPromotionListItemModel>> GetProductsPromotions();

        Task<List<IProductPromotionListItemModel>> GetEnvironmentStickerProductsPromotions();
    }
}
