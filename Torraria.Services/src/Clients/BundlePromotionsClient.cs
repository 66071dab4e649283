/*
 * Fetches bundle promotions. The domain request is mapped with AutoMapper to a DTO and sent with
 * the promotions function key through Call. The response body is then mapped back to the domain
 * response type.
 */
using System.Threading.Tasks;
using AutoMapper;
using Torraria.Domain.Models.Bundles;
using Torraria.Dto.Bundles;
using Torraria.Services.APIs;
using Torraria.Services.APIs.BundlePromotionsApi;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using MvvmCross.Logging;
using Refit;
using Xablu.WebApiClient;

namespace Torraria.Services.Clients
{
    class BundlePromotionsClient : ApiClient<IBundlePromotionsApi>, IBundlePromotionsClient
    {
        /// <summary>
        /// Converts between domain models and the DTOs that the API exchanges.
        /// </summary>
        private readonly IMapper _mapper;

        public BundlePromotionsClient(
                       IApiExceptionHandlerService apiExceptionHandlerService,
                       IHeadersService headersService,
                       Domain.Contracts.IConnectivityService connectivityService,
                       IMvxLog mvxLog,
            IMapper mapper) : base(apiExceptionHandlerService, headersService, connectivityService, mvxLog)
        {
            _mapper = mapper;
        }

        public async Task<GetBundlePromotionsResponse> GetBundlePromotions(GetBundlePromotionsRequest getBundlePromotionsRequest)
        {
            // Mapping runs before Call, so it happens even when the device turns out to be
            // offline.
            var getBundlePromotionsRequestDto = _mapper.Map<GetBundlePromotionsRequestDto>(getBundlePromotionsRequest);

            var getBundlePromotionsResponseDto = await Call(api =>
                    api.GetBundlePromotions(Config.GetBundlePromotionsFunctionKey, getBundlePromotionsRequestDto))
                .ConfigureAwait(false);

            // The ?. keeps a null result from Call, offline or failed, from throwing here; null is
            // then handed to the mapper.
            return _mapper.Map<GetBundlePromotionsResponse>(getBundlePromotionsResponseDto?.Content);
        }
    }
}
