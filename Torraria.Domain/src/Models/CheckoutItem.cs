using Torraria.Domain.Extensions;
using Torraria.Domain.Models.CarReports;
using System;

namespace Torraria.Domain.Models
{
    /// <summary>
    /// One product to be bought, optionally with a plate and a request for a specific report type.
    /// </summary>
    public class CheckoutItem
    {
        //! Constructor
        public CheckoutItem(string productCode, string licensePlateNumber)
        {
            ProductCode = productCode;
            // The plate is normalised on construction, so every consumer sees the same form as
            // AsDefaultLicensePlateNumber produces.
            LicensePlateNumber = licensePlateNumber.AsDefaultLicensePlateNumber();
        }

        //! Code of the product in the checkout item
        public string ProductCode { get; }

        //! License plate number to attach for the purchase
        public string LicensePlateNumber { get; }

        //! Id in case of a completed In-App Purchase
        public Guid? InAppPurchaseOrderId { get; set; }

        //! Total Coost of Ownership Request
        public TotalCostOfOwnershipRequest? TotalCostOfOwnershipRequest { get; set; }

        //! Kilometer Check request
        public KilometerCheckRequest? KilometerCheckRequest { get; set; }
    }
}
