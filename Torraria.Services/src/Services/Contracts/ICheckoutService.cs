/*
 * Declares fetching checkout data for a plate and product Guid, with refreshCache defaulting to
 * false.
 */
using Torraria.Domain.Models.Checkout;
using System;
using System.Threading.Tasks;

namespace Torraria.Services.Services.Contracts
{
    public interface ICheckoutService
    {
        Task<CheckoutDataResponse> GetCheckoutData(string licensePlateNumber, Guid productId, bool refreshCache = false);
    }
}
