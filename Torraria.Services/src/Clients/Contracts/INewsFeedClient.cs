/*
 * Declares fetching news articles from a request DTO; failSilently has no default and must be
 * passed.
 */
using Torraria.Dto.NewsFeed;
using System.Threading.Tasks;

namespace Torraria.Services.Clients.Contracts
{
    public interface INewsFeedClient
    {
        Task<GetNewsArticlesResponseDto> GetNewsArticlesResponse(GetNewsArticlesRequestDto getNewsArticlesRequestDto, bool failSilently);
    }
}
