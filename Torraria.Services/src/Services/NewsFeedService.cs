using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models.NewsFeed;
using Torraria.Dto.NewsFeed;
using Torraria.Services.Caching;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;

namespace Torraria.Services.Services
{
    /// <summary>
    /// Serves the news articles from one cached list under Config.GetNewsArticlesResponseCacheKey.
    /// An article counts as read when it is not newer than the last MarkAllRead; the number of
    /// unread ones is kept under Config.NewNewsArticlesCountCacheKey for the badges.
    /// </summary>
    public class NewsFeedService : INewsFeedService, IUserDataCommandListener
    {
        private readonly INewsFeedClient _newsFeedClient;
        private readonly ICache _cache;
        private readonly IMapper _mapper;
        private readonly IPreferencesCache _preferencesCache;
        private readonly IAppPlatform _appPlatform;

        public NewsFeedService(INewsFeedClient newsFeedClient, ICache cache, IMapper mapper, IPreferencesCache preferencesCache, IAppPlatform appPlatform)
        {
            _newsFeedClient = newsFeedClient;
            _cache = cache;
            _mapper = mapper;
            _preferencesCache = preferencesCache;
            _appPlatform = appPlatform;
        }

        /// <summary>
        /// A failed fetch gives an empty list, which is not cached.
        /// </summary>
        public async Task<List<NewsArticle>> GetNewsArticles(bool refresh = false, bool failSilently = false)
        {
            var getOrFetch = await _cache.GetOrFetch(Config.GetNewsArticlesResponseCacheKey,
                () => FetchNewsArticles(failSilently),
                refresh,
                Config.HoursNewsArticlesCached).ConfigureAwait(false);

            var newsArticles = _mapper.Map<List<NewsArticle>>(getOrFetch.Result ?? new List<NewsArticleDto>());
            var lastReadDate = _preferencesCache.GetDateTime(Config.NewsArticlesLastReadDateCacheKey, DateTime.MinValue);

            foreach (var newsArticle in newsArticles)
            {
                newsArticle.IsRead = newsArticle.CreatedDate <= lastReadDate;
            }

            if (!getOrFetch.ReturnedFromCache)
            {
                _preferencesCache.Insert(Config.NewNewsArticlesCountCacheKey, newsArticles.Count(a => !a.IsRead));
            }

            return newsArticles;
        }

        public Task MarkAllRead()
        {
            _preferencesCache.Insert(Config.NewsArticlesLastReadDateCacheKey, DateTime.UtcNow);
            _preferencesCache.Insert(Config.NewNewsArticlesCountCacheKey, 0);

            return Task.CompletedTask;
        }

        public Task InitializeData()
        {
            return GetNewsArticles(failSilently: true);
        }

        /// <summary>
        /// Asks for the articles in the current app language (two-letter code, e.g. "nl") for this
        /// platform and compatibility version; an unsuccessful answer gives null.
        /// </summary>
        private async Task<List<NewsArticleDto>> FetchNewsArticles(bool failSilently)
        {
            var language = _preferencesCache.Get(Config.CurrentLanguageCacheKey);
            language = string.IsNullOrEmpty(language) ? Config.DefaultLanguage : language;

            var request = new GetNewsArticlesRequestDto
            {
                CompatibilityVersion = int.Parse(Config.CompatibilityVersion),
                Language = language.Split('-')[0],
                Platform = _appPlatform.Platform.ToString()
            };

            var response = await _newsFeedClient.GetNewsArticlesResponse(request, failSilently).ConfigureAwait(false);

            return response.IsSuccessful ? response.NewsArticles : null;
        }
    }
}
