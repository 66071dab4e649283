/*
 * Declares one Refit POST that fetches bundle promotions and returns an ApiResponse, so callers
 * read the status instead of catching an exception.
 */
using Torraria.Dto.Bundles;
using Refit;
using System.Threading.Tasks;

namespace Torraria.Services.APIs.BundlePromotionsApi
{
    public interface IBundlePromotionsApi : IApi
    {
        [Post("/bundlepromo/get")]
        Task<ApiResponse<GetBundlePromotionsResponseDto>> GetBundlePromotions([AliasAs("functionKey")] string getBundlePromotionsFunctionKey, GetBundlePromotionsRequestDto getBundlePromotionsRequestDto);
    }
}
