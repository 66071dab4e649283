/*
 * Declares lookup of active purchase promotions, for one product or for all, wrapped in a Result.
 * ignoreTierSubscription defaults to false in both.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Torraria.Domain;
using Torraria.Services.Features.PurchasePromotions.Dtos;

namespace Torraria.Services.Features.PurchasePromotions.Services
{
    public interface IProductPurchasePromotionsService
    {
        Task<Result<IProductPurchasePromotion>> GetActiveProductPurchasePromotion(string productId,
            bool ignoreTierSubscription = false);

        Task<Result<IEnumerable<IProductPurchasePromotion>>> GetActiveProductPurchasePromotions(
            bool ignoreTierSubscription = false);
    }
}
