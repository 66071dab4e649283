/*
 * Refit contract that fetches bundle promotions by POSTing a request DTO as the body.
 */
using System.Threading.Tasks;
using Torraria.Dto.Bundles;
using Polly;
using Refit;

namespace Torraria.Services.APIs.BundlePromotionsApi
{
    public interface IBundlePromotionsApi
    {
        /// <summary>
        /// Wrapped in ApiResponse, so the caller checks for success and reads Content instead of
        /// catching an exception.
        /// </summary>
        [Post("/GetBundlePromotions")]
        Task<ApiResponse<GetBundlePromotionsResponseDto>> GetBundlePromotions([AliasAs("code")] string getBundlePromotionsFunctionKey, 
                                                                              [Body] GetBundlePromotionsRequestDto getBundlePromotionsRequestDto);
    }
}
