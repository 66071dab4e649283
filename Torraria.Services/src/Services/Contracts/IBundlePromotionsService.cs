/*
 * Declares two overloads that fetch bundle promotions, chosen by ProductBundleType or by product
 * code, each with refresh defaulting to false.
 */
using Torraria.Domain.Models.Bundles;
using Torraria.Dto.Payments;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torraria.Services.Services.Contracts
{
    public interface IBundlePromotionsService
    {
        Task<List<BundlePromotion>> GetBundlePromotions(ProductBundleType productBundleType, bool refresh = false);

        Task<List<BundlePromotion>> GetBundlePromotions(string productCode, bool refresh = false);
    }
}
