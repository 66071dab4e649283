/*
 * Shows news articles newest first and gives each item commands that open a browser, navigate
 * inside the app, or open a rating screen. It also keeps a one-second timer that updates offer
 * countdown labels. Initialize loads with a cache refresh and only then subscribes to cache update
 * messages. When such a message carries the news article cache key, the list reloads on a
 * background task. The timer is shared state driven by tab selection and view appearance: it runs
 * only while the tab is selected, and it stops itself once no offer is more than a minute from
 * ending.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AutoMapper;
using Torraria.Core.Extensions;
using Torraria.Core.Localization.Translations;
using Torraria.Core.ViewModels.NewsFeed;
using Torraria.Core.ViewModels.UserRatings;
using Torraria.Domain.Models.Account;
using Torraria.Domain.Models.NewsFeed;
using Torraria.Services.Messages;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;
using Xamarin.Essentials;

namespace Torraria.Core.ViewModels
{
    public class NewsFeedViewModel : NavigationViewModel
    {
        private readonly IMvxNavigationService _mvxNavigationService;
        private readonly INewsFeedService _newsFeedService;
        private readonly IMapper _mapper;
        private readonly IMvxMessenger _mvxMessenger;
        private List<NewsArticleListItem> _newsArticleListItems;
        /// <summary>
        /// Starts false, so the timer cannot run until TabSelected is called, even though Refresh
        /// and ViewAppeared ask for it.
        /// </summary>
        private bool _tabSelected;
        /// <summary>
        /// Created on the first SetOfferEndsTimer call; its Elapsed handler runs
        /// RefreshOfferEndsDate on a timer thread rather than the UI thread.
        /// </summary>
        private System.Timers.Timer _offerEndsTimer;

        public List<NewsArticleListItem> NewsArticleListItems
        {
            get => _newsArticleListItems;
            set
            {
                // List equality is by reference, so a newly built list always raises
                // PropertyChanged, while reassigning the same instance does not.
                if (Equals(NewsArticleListItems, value)) return;

                _newsArticleListItems = value;
                RaisePropertyChanged(() => NewsArticleListItems);
            }
        }

        public string NoNewsArticlesLabel => AppResources.NoNewsArticles;

        public NewsFeedViewModel(IMvxLogProvider mvxLogProvider, IMvxNavigationService mvxNavigationService,
            INewsFeedService newsFeedService, IMapper mapper, IMvxMessenger mvxMessenger) : base(mvxLogProvider,
            mvxNavigationService)
        {
            _mvxNavigationService = mvxNavigationService;
            _newsFeedService = newsFeedService;
            _mapper = mapper;
            _mvxMessenger = mvxMessenger;
            Title = AppResources.NewsFeed;
        }

        public override async Task Initialize()
        {
            // Passing true asks the service to refresh its cache on first load, and the cache
            // message subscription is made only after that load finishes.
            await Refresh(true);

            AddSubscriptionToken(_mvxMessenger.Subscribe<CacheUpdateMessage>(OnCacheUpdateMessage));
        }

        protected override async Task Refresh(bool refreshCache = false)
        {
            var newsArticles = await GetNewsArticles(refreshCache);

            // Sorting by CreatedDate descending puts the newest article first.
            var newsArticleListItems = _mapper.Map<List<NewsArticleListItem>>(newsArticles).OrderByDescending(i => i.CreatedDate).ToList();

            // Each lambda captures the per-iteration loop variable, so every command acts on the
            // item it was built for.
            foreach (var newsArticleListItem in newsArticleListItems)
            {
                newsArticleListItem.VisitWebsiteCommand =
                    new MvxAsyncCommand(async () => await GoToWebsite(newsArticleListItem.WebsiteUrl));

                newsArticleListItem.ViewVideoCommand =
                    new MvxAsyncCommand(async () => await GoToWebsite(newsArticleListItem.VideoUrl));

                newsArticleListItem.AppNavigationCommand =
                    new MvxAsyncCommand(async () => await NavigateToView(newsArticleListItem.AppNavigationUrl));

                // Only items that request feedback get a feedback label and command; other items
                // keep whatever the mapper set.
                if (newsArticleListItem.RequestFeedback)
                {
                    newsArticleListItem.SendFeedbackText = AppResources.SendFeedback;
                    newsArticleListItem.SendFeedbackCommand =
                        new MvxAsyncCommand(async () => await SendFeedback(newsArticleListItem));
                }
            }

            NewsArticleListItems = newsArticleListItems;

            // Every load asks for the countdown timer, but SetOfferEndsTimer ignores the request
            // unless the tab is selected.
            SetOfferEndsTimer(true);
        }

        public void ViewSelected(bool isSelected)
        {
            // MarkAllRead runs whatever the value of isSelected.
            MarkAllRead();
        }

        public void TabSelected()
        {
            _tabSelected = true;

            SetOfferEndsTimer(true);
        }

        internal void TabUnSelected()
        {
            _tabSelected = false;

            SetOfferEndsTimer(false);
        }

        public override void ViewAppeared()
        {
            SetOfferEndsTimer(true);
        }

        public override void ViewDisappeared()
        {
            SetOfferEndsTimer(false);
        }

        private async Task SendFeedback(NewsArticleListItem newsArticleListItem)
        {
            await NavigationService.Navigate<RatingViewModel, RatingViewModelParameter>(
                new RatingViewModelParameter(new UserRatingFeedback { NewsArticleId = newsArticleListItem.Id }));
        }

        private async Task NavigateToView(string appNavigationUrl)
        {
            await _mvxNavigationService.Navigate($"mvx://{appNavigationUrl}");
        }

        private async Task GoToWebsite(string websiteUrl)
        {
            await Browser.OpenAsync(websiteUrl);
        }

        private Task<List<NewsArticle>> GetNewsArticles(bool refreshCache)
        {
            return _newsFeedService.GetNewsArticles(refreshCache);
        }

        private void OnCacheUpdateMessage(CacheUpdateMessage obj)
        {
            // Only the news article cache key triggers a reload; the reload skips the cache
            // refresh and runs on a thread-pool task that the callback does not await.
            if (obj.CacheKey == Config.GetNewsArticlesResponseCacheKey)
            {
                Task.Run(async () =>
                {
                    await Refresh();
                });
            }
        }

        private void SetOfferEndsTimer(bool startTimer)
        {
            // A deselected tab overrides any request to start.
            if (!_tabSelected)
            {
                startTimer = false;
            }

            if (_offerEndsTimer == null)
            {
                _offerEndsTimer = new System.Timers.Timer();

                _offerEndsTimer.Elapsed += (source, e) =>
                {
                    RefreshOfferEndsDate();
                };
            }

            if (!startTimer)
            {
                // Stops the timer only if it is running.
                if (_offerEndsTimer.Enabled)
                {
                    _offerEndsTimer.Stop();
                    _offerEndsTimer.Enabled = false;
                }
            }
            else
            {
                if (_offerEndsTimer.Enabled)
                {
                    // An already running timer is left alone, so repeated start requests do not
                    // reset it.
                    return;
                }

                // 1000 ms gives one countdown update per second.
                _offerEndsTimer.Interval = 1000;
                _offerEndsTimer.Enabled = true;

                _offerEndsTimer.Start();
            }
        }

        private void RefreshOfferEndsDate()
        {
            if (NewsArticleListItems == null)
            {
                // With no list loaded there is nothing to count down, so the timer stops.
                SetOfferEndsTimer(false);
                return;
            }

            // Becomes true only if some item still has more than a minute left, which keeps the
            // timer running.
            bool timerStillRequired = false;

            foreach (var newsArticleListItem in NewsArticleListItems)
            {
                if (newsArticleListItem.EndDate != null)
                {
                    // EndDate is converted to UTC before UtcNow is subtracted, so past offers give
                    // a negative minutesLeft.
                    double minutesLeft = newsArticleListItem.EndDate.Value.ToUniversalTime().Subtract(DateTime.UtcNow)
                        .TotalMinutes;

                    // Offers that have ended, or are within a minute of ending, show the Ended
                    // text with the end date instead of a countdown.
                    if (minutesLeft <= 1)
                    {
                        newsArticleListItem.OfferEndsValueLabel =
                            $"{AppResources.Ended} - {newsArticleListItem.EndDate.AsString()}";
                    }
                    else
                    {
                        // Hours are taken from TotalHours, so an offer 1500 minutes (25 h) away
                        // shows 25:00:00 and the days are folded into the hours.
                        TimeSpan time = TimeSpan.FromMinutes(minutesLeft);
                        // Minutes and seconds come from the TimeSpan's own parts, so 90.5 minutes
                        // shows as 01:30:30.
                        newsArticleListItem.OfferEndsValueLabel = $"{(int)time.TotalHours:00}:{time:mm\\:ss}";

                        timerStillRequired = true;
                    }
                }
            }

            if (!timerStillRequired)
            {
                // With no countdown left the timer stops itself; a later Refresh, TabSelected or
                // ViewAppeared can start it again.
                SetOfferEndsTimer(false);
            }
        }

        public Task MarkAllRead()
        {
            // Returns the service's task so that callers can await it.
            return _newsFeedService.MarkAllRead();
        }
    }
}
