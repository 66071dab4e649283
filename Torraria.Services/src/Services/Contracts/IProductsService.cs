using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Domain.Models;
using Torraria.Domain.Models.Payments;

namespace Torraria.Services.Services.Contracts
{
    /// <summary>
    /// Looks up products by code or id, with shortcuts for well-known products.
    /// </summary>
    public interface IProductsService : IUserDataCommandListener
    {
        Task<Product> GetProduct(string productCode, bool refresh = false);

        /// <summary>
        /// Overload keyed by product id instead of code.
        /// </summary>
        Task<Product> GetProduct(Guid productId, bool refresh = false);

        /// <summary>
        /// Each of these shortcuts returns one specific product.
        /// </summary>
        Task<Product> GetPremiumProduct();

        Task<Product> GetTcoProduct();

        Task<Product> GetKilometerCheckProduct();

        Task<Product> GetEnvironmentalStickerProduct();

        /// <summary>
        /// Every environment sticker product, one per sticker variant.
        /// </summary>
        Task<List<Product>> GetEnvironmentalStickerProducts();

        Task<Product> GetMarketValuationProduct();

        /// <summary>
        /// Price looked up by product code; 0 when the product is not found.
        /// </summary>
        Task<double> GetProductPrice(string productCode);
    }
}
