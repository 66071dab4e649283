using System;

namespace Torraria.Domain.Models.Orders
{
    /// <summary>
    /// One product line of an order.
    /// </summary>
    public class OrderLine
    {
        //! Unique order line id
        public Guid Id { get; set; }

        //! Product code of the line
        public string Code { get; set; }

        //! Display name of the line
        public string Name { get; set; }

        //! Price in euros
        public double Price { get; set; }

        //! Product id in the App Store, null when the line has no store product
        public string AppStoreProductId { get; set; }

        //! Product id in the Play Store, null when the line has no store product
        public string PlayStoreProductId { get; set; }
    }
}
