/*
 * Contract for listing product bundles, finding the bundle for a single product code, and
 * consuming a bundle product for a plate.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Domain.Models.Payments;
using Torraria.Dto.Payments;

namespace Torraria.Services.Services.Contracts
{
    public interface IProductBundlesService : IUserDataCommandListener
    {
        Task<List<ProductBundle>> GetProductBundles(bool refresh = false, bool failSilently = false);

        Task<ProductBundle> GetProductBundleFromSingleProduct(string productCode);

        Task<bool> ConsumeBundleProduct(string productCode, string licensePlateNumber);

        /// <summary>
        /// Synchronous, so a bundle type is resolved from the code without awaiting.
        /// </summary>
        ProductBundleType GetProductBundleType(string productCode);
    }
}
