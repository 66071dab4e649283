/*
 * Refit contract that fetches checkout data for a plate and a product.
 */
using System;
using System.Threading.Tasks;
using Torraria.Dto.Checkout;
using Refit;

namespace Torraria.Services.APIs.CheckoutApi
{
    public interface ICheckoutApi
    {
        /// <summary>
        /// The route has no placeholders and no body parameter, so the three unannotated parameters
        /// become query parameters under their own names.
        /// </summary>
        [Get("/GetCheckoutData")]
        Task<CheckoutDataResponseDto> GetCheckoutData([AliasAs("code")] string getCheckoutDataFunctionKey,
                                                      string licensePlateNumber,
                                                      Guid productId,
                                                      bool isTorrariaPlus);
    }
}
