/*
 * Declares fetching product bundles, with failSilently defaulting to false, and consuming a bundle
 * product, reported as a bool.
 */
using Torraria.Dto.Payments;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torraria.Services.Clients.Contracts
{
    public interface IProductBundlesClient
    {
        Task<List<ProductBundleDto>> GetProductBundles(bool failSilently = false);

        Task<bool> ConsumeBundleProduct(ConsumeProductBundleRequestDto consumeProductBundleRequestDto);
    }
}
