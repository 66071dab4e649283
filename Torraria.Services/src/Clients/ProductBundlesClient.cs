/*
 * Client for the product bundle endpoints, sending each request through the inherited Call with a
 * function key from Config. ConsumeBundleProduct reduces the reply to a single flag.
 * GetProductBundles returns the list task from Call unchanged.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Dto.Payments;
using Torraria.Services.APIs.ProductBundlesApi;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using MvvmCross.Logging;
using Xablu.WebApiClient.Enums;
using Torraria.Domain.Contracts;

namespace Torraria.Services.Clients {
    internal class ProductBundlesClient : ApiClient<IProductBundlesApi>, IProductBundlesClient {
        public ProductBundlesClient(IApiExceptionHandlerService apiExceptionHandlerService,
            IHeadersService headersService, IConnectivityService connectivityService,
            IMvxLog mvxLog) : base(apiExceptionHandlerService, headersService, connectivityService, mvxLog) { }

        public async Task<bool> ConsumeBundleProduct(ConsumeProductBundleRequestDto consumeProductBundleRequestDto) {
            var consumeProductResponse = await Call(api => api.ConsumeBundleProduct(
                Config.ConsumeBundleProductFunctionKey, consumeProductBundleRequestDto)).ConfigureAwait(false);

            // A null reply counts as not consumed, so the caller gets false rather than an
            // exception.
            return consumeProductResponse?.ProductConsumed ?? false;
        }

        /// <summary>
        /// failSilently defaults to false, which requests Priority.UserInitiated; passing true
        /// lowers it to Priority.Speculative.
        /// </summary>
        public Task<List<ProductBundleDto>> GetProductBundles(bool failSilently = false) {
            return Call(api => api.GetProductBundles(Config.GetProductBundlesFunctionKey), 3, 10,
                failSilently ? Priority.Speculative : Priority.UserInitiated);
        }
    }
}
