using System;

namespace Torraria.Domain.Models
{
    /// <summary>
    /// A product that can be bought, with its store product ids.
    /// </summary>
    public class Product
    {
        //! Unique product id
        public Guid Id { get; set; }

        //! Product code, e.g. "premium"
        public string Code { get; set; }

        //! Display name of the product
        public string Name { get; set; }

        //! Price in euros
        public double Price { get; set; }

        //! Price for display, e.g. "€4.95"
        public string PriceInEuros => $"€{Price:0.00}";

        //! Product id in the App Store
        public string AppStoreProductId { get; set; }

        //! Product id in the Play Store
        public string PlayStoreProductId { get; set; }
    }
}
