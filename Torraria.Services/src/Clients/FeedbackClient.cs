/*
 * Posts a user's rating feedback through the shared ApiClient Call with the function key from
 * Config, reducing the HTTP response to a bool.
 */
using System.Threading.Tasks;
using AutoMapper;
using Torraria.Domain.Contracts;
using Torraria.Dto;
using Torraria.Dto.Account;
using Torraria.Services.APIs;
using Torraria.Services.APIs.FeedbackApi;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using MvvmCross.Logging;
using Refit;
using Xablu.WebApiClient;

namespace Torraria.Services.Clients
{
    /// <summary>
    /// Sends user rating feedback.
    /// </summary>
    class FeedbackClient : ApiClient<IFeedbackApi>, IFeedbackClient
    {
        /// <summary>
        /// No state of its own; the dependencies pass straight to the base.
        /// </summary>
        public FeedbackClient(
            IApiExceptionHandlerService apiExceptionHandlerService,
            IHeadersService headersService,
            IConnectivityService connectivityService,
            IMvxLog mvxLog) : base(apiExceptionHandlerService, headersService, connectivityService, mvxLog)
        {
        }

        /// <summary>
        /// The base defaults for retry count and timeout apply.
        /// </summary>
        public async Task<bool> SendUserRatingFeedback(UserRatingFeedbackDto userRatingFeedbackDto)
        {
            // Default UserInitiated priority; returns false when offline or on failure.
            var response = await Call(api => api.SendUserRatingFeedback(Config.UserRatingFeedbackFunctionKey, userRatingFeedbackDto)).ConfigureAwait(false);

            // A null response covers both the offline alert path and a failure handed to the
            // exception handler after retries.
            return response?.IsSuccessStatusCode ?? false;
        }
    }
}
