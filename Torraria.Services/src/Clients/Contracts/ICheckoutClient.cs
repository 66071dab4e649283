using Torraria.Dto.Checkout;
using System;
using System.Threading.Tasks;

namespace Torraria.Services.Clients.Contracts
{
    /// <summary>
    /// Fetches checkout data for one product and licence plate.
    /// </summary>
    public interface ICheckoutClient
    {
        /// <summary>
        /// isTorrariaPlus defaults to false, so callers must set it for the plus tier.
        /// </summary>
        Task<CheckoutDataResponseDto> GetCheckoutData(string licensePlateNumber, Guid productId, bool isTorrariaPlus = false);
    }
}
