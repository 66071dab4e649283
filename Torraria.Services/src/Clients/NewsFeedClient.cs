/*
 * Fetches news articles for a request and always hands back a response object, never null, so
 * failures show up as IsSuccessful false.
 */
using Torraria.Domain.Contracts;
using Torraria.Dto.NewsFeed;
using Torraria.Services.APIs.NewsFeedApi;
using Torraria.Services.Clients.Contracts;
using Torraria.Settings;
using MvvmCross.Logging;
using System.Threading.Tasks;
using Xablu.WebApiClient.Enums;
using Torraria.Services.Services.Contracts;
using Refit;

namespace Torraria.Services.Clients
{
    internal class NewsFeedClient : ApiClient<INewsFeedApi>, INewsFeedClient
    {
        public NewsFeedClient(
            IApiExceptionHandlerService apiExceptionHandlerService,
            IHeadersService headersService,
            IConnectivityService connectivityService,
            IMvxLog mvxLog)
            : base(apiExceptionHandlerService, headersService, connectivityService, mvxLog)
        {
        }

        /// <summary>
        /// failSilently chooses Priority.Speculative over Priority.UserInitiated. Both 3 and 10 are
        /// passed to Call, matching the other list reads.
        /// </summary>
        public async Task<GetNewsArticlesResponseDto> GetNewsArticlesResponse(GetNewsArticlesRequestDto getNewsArticlesRequestDto, bool failSilently)
        {
            var response = await Call(api => api.GetNewsArticlesResponse(Config.GetNewsArticlesFunctionKey, getNewsArticlesRequestDto),
                3, 10,
                failSilently ? Priority.Speculative : Priority.UserInitiated)
                .ConfigureAwait(false);
            // If Call yields null or the response has no Content, a new DTO with IsSuccessful set
            // to false is returned. Callers should therefore test IsSuccessful rather than
            // checking for null.
            return response?.Content ?? new GetNewsArticlesResponseDto { IsSuccessful = false };
        }
    }
}
