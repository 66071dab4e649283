/*
 * Declares product lookup by code or id with an optional refresh, and shortcuts for specific
 * products. It also returns the environmental sticker product list and looks up a price by code.
 * The interface extends IUserDataCommandListener.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;


using Torraria.Domain.Models;
using Torraria.Services.Services.Contracts;

namespace Torraria.Services.Services
{
    public interface IProductsService : IUserDataCommandListener
    {
        Task<Product> GetProduct(string productCode, bool refresh = false);
        Task<Product> GetProduct(Guid productId, bool refresh = false);
        Task<Product> GetPremiumProduct();
        Task<Product> GetTcoProduct();
        Task<Product> GetKilometerCheckProduct();
        Task<List<Product>> GetEnvironmentalStickerProducts();
        Task<Product> GetMarketValuationProduct();
        /// <summary>
        /// Returns the price as a double, looked up by product code rather than by a Product.
        /// </summary>
        Task<double> GetProductPrice(string productCode);
    }
}
