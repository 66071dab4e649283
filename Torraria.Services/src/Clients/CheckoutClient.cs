/*
 * Loads checkout data for a licence plate and product through Call, after normalizing the plate
 * with AsDefaultLicensePlateNumber.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using AutoMapper;
using Torraria.Domain.Contracts;
using Torraria.Domain.Extensions;
using Torraria.Dto;
using Torraria.Dto.Checkout;
using Torraria.Services.APIs;
using Torraria.Services.APIs.CheckoutApi;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using MvvmCross.Logging;
using Refit;
using Xablu.WebApiClient;

namespace Torraria.Services.Clients
{
    class CheckoutClient : ApiClient<ICheckoutApi>, ICheckoutClient
    {
        public CheckoutClient(
            IApiExceptionHandlerService apiExceptionHandlerService,
            IHeadersService headersService,
            IConnectivityService connectivityService,
            IMvxLog mvxLog) : base(apiExceptionHandlerService, headersService, connectivityService, mvxLog)
        {
        }
        
        public Task<CheckoutDataResponseDto> GetCheckoutData(string licensePlateNumber, Guid productId, bool isTorrariaPlus = false)
        {
            // Normalization may yield null or empty, and in that case no request is made.
            licensePlateNumber = licensePlateNumber.AsDefaultLicensePlateNumber();

            if (string.IsNullOrEmpty(licensePlateNumber))
            {
                // A completed null task matches what Call returns on failure, so callers handle a
                // single failure outcome.
                return Task.FromResult<CheckoutDataResponseDto>(null);
            }
            
            // Runs with Call's defaults: 3 retries, a 10 second timeout and UserInitiated
            // priority.
            return Call(api => api.GetCheckoutData(Config.GetCheckoutDataFunctionKey, licensePlateNumber, productId, isTorrariaPlus));
        }
    }
}
