/*
 * Builds checkout data for a license plate and product. The user's tier subscription status is
 * looked up first and passed to the checkout client with the plate and product id, and the
 * returned DTO is mapped to the domain response.
 */
using System;
using System.Threading.Tasks;
using AutoMapper;
using Torraria.Dto.Checkout;
using Torraria.Domain.Models.Checkout;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Services.Contracts;

namespace Torraria.Services.Services
{
    public class CheckoutService : ICheckoutService
    {
        private readonly ICheckoutClient _checkoutClient;
        private readonly ITorrariaTierSubscriptionService _torrariaTierSubscriptionService;

        private readonly IMapper _mapper;

        public CheckoutService(ICheckoutClient checkoutClient, ITorrariaTierSubscriptionService torrariaTierSubscriptionService, IMapper mapper)
        {
            _checkoutClient = checkoutClient;
            _torrariaTierSubscriptionService = torrariaTierSubscriptionService;
            _mapper = mapper;

        }

        public async Task<CheckoutDataResponse> GetCheckoutData(string licensePlateNumber, Guid productId, bool refreshCache = false)
        {
            // The refreshCache flag only reaches the subscription check; the checkout request
            // itself is always sent to the client, with whatever status came back.
            bool isTorrariaPlus = await _torrariaTierSubscriptionService.HasActiveTorrariaTierSubscription(refreshCache).ConfigureAwait(false);

            CheckoutDataResponseDto checkoutDataDto = await _checkoutClient.GetCheckoutData(licensePlateNumber, productId, isTorrariaPlus).ConfigureAwait(false);
            return _mapper.Map<CheckoutDataResponse>(checkoutDataDto);
        }
    }
}
