/*
 * Declares one Refit GET that fetches checkout data; because a GET here has no body, every
 * argument, including the function key, travels as an aliased query parameter.
 */
using System;
using System.Threading.Tasks;
using Torraria.Dto.Checkout;
using Refit;

namespace Torraria.Services.APIs.CheckoutApi
{
    public interface ICheckoutApi : IApi
    {
        [Get("/checkout/data")]
        Task<CheckoutDataResponseDto> GetCheckoutData(
            [AliasAs("functionKey")] string getCheckoutDataFunctionKey,
            [AliasAs("licensePlateNumber")] string licensePlateNumber,
            [AliasAs("productId")] Guid productId,
            [AliasAs("isTorrariaPlus")] bool isTorrariaPlus);
    }
}
