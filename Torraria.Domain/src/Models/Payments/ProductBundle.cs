using Torraria.Dto.Payments;
using System;

namespace Torraria.Domain.Models.Payments
{
    /// <summary>
    /// Prepaid credits of one bundle type; consumption counts up toward Quantity.
    /// </summary>
    public class ProductBundle
    {
        //! Unique Id of the Bundle
        public Guid Id { get; set; }

        //! Type of the bundle
        public ProductBundleType ProductBundleType { get; set; }

        //! Quantity of credits available
        public int Quantity { get; set; }

        //! Quantity consumed
        public int QuantityConsumed { get; set; }

        //! Does the Bundle have credits available
        public bool HasCredit() => QuantityConsumed < Quantity;

        //! Number of available credits
        public int AvailableCredits() => Quantity - QuantityConsumed;
    }
}
