/*
 * Contract for fetching news articles, with optional refresh and silent-failure flags, and for
 * marking all articles read in one call.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Torraria.Domain.Models.NewsFeed;

namespace Torraria.Services.Services.Contracts
{
    public interface INewsFeedService : IUserDataCommandListener
    {
        Task<List<NewsArticle>> GetNewsArticles(bool refresh = false, bool failSilently = false);

        Task MarkAllRead();
    }
}
