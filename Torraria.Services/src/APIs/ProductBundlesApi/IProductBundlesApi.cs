/*
 * Refit contract for product bundles: listing them and consuming one.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Dto.Payments;
using Polly;
using Refit;

namespace Torraria.Services.APIs.ProductBundlesApi
{
    public interface IProductBundlesApi
    {
        /// <summary>
        /// PUT with the bundle request as the body. It returns ConsumeProductResponseDto directly,
        /// so a failure status throws, unlike ConsumeAppStoreProduct, which wraps that type in
        /// ApiResponse.
        /// </summary>
        [Put("/ConsumeBundleProduct")]
        Task<ConsumeProductResponseDto> ConsumeBundleProduct([AliasAs("code")] string consumeBundleProductFunctionKey, 
                                                             [Body] ConsumeProductBundleRequestDto consumeProductBundleRequestDto);

        [Get("/GetProductBundles")]
        Task<List<ProductBundleDto>> GetProductBundles([AliasAs("code")] string getProductBundlesFunctionKey);
    }
}
