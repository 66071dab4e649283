/*
 * Immutable carrier of the license plate and optional product id, which Prepare copies into the
 * form view model before it initializes.
 */
using System;

namespace Torraria.Core.ViewModels.TotalCostOfOwnerships
{
    public class TcoPurchaseFormFillViewModelParameter
    {
        public TcoPurchaseFormFillViewModelParameter(string licensePlateNumber, Guid? productId)
        {
            LicensePlateNumber = licensePlateNumber;
            ProductId = productId;
        }
        public string LicensePlateNumber { get; }
        public Guid? ProductId { get; }
    }
}
