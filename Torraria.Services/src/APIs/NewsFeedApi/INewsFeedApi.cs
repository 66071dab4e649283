/*
 * Refit contract that fetches news articles by POSTing a request DTO.
 */
using System.Threading.Tasks;
using Torraria.Dto.NewsFeed;
using Polly;
using Refit;

namespace Torraria.Services.APIs.NewsFeedApi
{
    public interface INewsFeedApi
    {
        /// <summary>
        /// The ApiResponse wrapper means a failed call yields a response with a non-success status
        /// instead of throwing.
        /// </summary>
        [Post("/GetNewsArticles")]
        Task<ApiResponse<GetNewsArticlesResponseDto>> GetNewsArticlesResponse([AliasAs("code")] string getNewsArticlesFunctionKey, 
                                                                              [Body] GetNewsArticlesRequestDto getNewsArticlesRequestDto);
    }
}
