/*
 * Presents the alerts tab, which combines a notifications child and a news-feed child and keeps
 * three unread flags for the view to bind to. Lifecycle calls such as initialize, tab selection
 * and view appear/disappear are forwarded to both children. A subscription to cache update
 * messages recomputes the flags from the cached new-item counts. Mark-all-read asks the user to
 * confirm and then clears both children at the same time.
 */
using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Services.Messages;
using Torraria.Settings;
using MvvmCross.Commands;
using MvvmCross.Logging;
using MvvmCross.Navigation;
using MvvmCross.Plugin.Messenger;

namespace Torraria.Core.ViewModels
{
    public class AlertsViewModel : TabbedViewModel
    {
        private readonly IUserDialogService _userDialogService;
        private readonly IPreferencesCache _preferencesCache;
        
        public NotificationsViewModel NotificationsViewModel { get; }
        public NewsFeedViewModel NewsFeedViewModel { get; }
        public IMvxAsyncCommand MarkAllReadCommand { get; }

        private bool _unreadAlerts;
        private bool _unreadNotifications;
        private bool _unreadNewsArticles;
        
        public bool UnreadAlerts
        {
            get => _unreadAlerts;
            set
            {
                // Each unread setter returns early on an unchanged value, so recomputing the same
                // flags from repeated cache messages raises no property-changed events.
                if (_unreadAlerts == value)
                    return;
                _unreadAlerts = value;
                RaisePropertyChanged(() => UnreadAlerts);
            }
        }

        public bool UnreadNotifications
        {
            get => _unreadNotifications;
            set
            {
                if (_unreadNotifications == value)
                    return;
                _unreadNotifications = value;
                RaisePropertyChanged(() => UnreadNotifications);
            }
        }
        
        public bool UnreadNewsArticles
        {
            get => _unreadNewsArticles;
            set
            {
                if (_unreadNewsArticles == value)
                    return;
                _unreadNewsArticles = value;
                RaisePropertyChanged(() => UnreadNewsArticles);
            }
        }

        public AlertsViewModel(IMvxLogProvider mvxLogProvider,
            IMvxNavigationService mvxNavigationService,
            NotificationsViewModel notificationsViewModel,
            NewsFeedViewModel newsFeedViewModel,
            IUserDialogService userDialogService,
            IMvxMessenger mvxMessenger,
            IPreferencesCache preferencesCache,
            IAnalyticsService analyticsService) : base(mvxLogProvider, mvxNavigationService, analyticsService)
        {
            NotificationsViewModel = notificationsViewModel;
            NewsFeedViewModel = newsFeedViewModel;
            _userDialogService = userDialogService;
            _preferencesCache = preferencesCache;

            MarkAllReadCommand = new MvxAsyncCommand(MarkAllRead);

            Title = AppResources.Alerts;
            
            // The token is kept by the base class so the subscription lives as long as the view
            // model. Without it the unread flags would never change after construction.
            AddSubscriptionToken(mvxMessenger.Subscribe<CacheUpdateMessage>(OnCacheUpdateMessage));
        }

        public override async Task Initialize()
        {
            // Both children load concurrently, and this completes only when both have finished. A
            // failure in either faults the returned task.
            await Task.WhenAll(NotificationsViewModel.Initialize(), NewsFeedViewModel.Initialize());
        }

        public override async Task OnTabSelected()
        {
            // The notifications child is awaited before the news feed is told about the selection.
            // The news-feed call is synchronous, so only tab unselection goes to the news feed.
            await NotificationsViewModel.TabSelected();
            NewsFeedViewModel.TabSelected();
        }
        
        public override async Task OnTabUnSelected()
        {
            NewsFeedViewModel.TabUnSelected();
        }

        private async Task MarkAllRead()
        {
            var confirmConfig = new ConfirmConfig
            {
                Title = AppResources.MarkAllRead,
                Message = AppResources.ConfirmMarkAllRead,
                CancelText = AppResources.Cancel,
                OkText = AppResources.Okay
            };

            // If the user cancels, nothing is marked and the method returns without touching
            // either child.
            var confirmed = await _userDialogService.ConfirmAsync(confirmConfig);
            if (!confirmed)
            {
                return;
            }
            
            // Both children are cleared concurrently, and the command completes when both tasks
            // have finished.
            await Task.WhenAll(NotificationsViewModel.MarkAllRead(true), NewsFeedViewModel.MarkAllRead());
        }
        
        public override void ViewAppeared()
        {
            // The children get the event before the base class handles it. The same order is used
            // in ViewDisappeared below.
            NotificationsViewModel.ViewAppeared();
            NewsFeedViewModel.ViewAppeared();
            base.ViewAppeared();
        }

        public override void ViewDisappeared()
        {
            NotificationsViewModel.ViewDisappeared();
            NewsFeedViewModel.ViewDisappeared();
            base.ViewDisappeared();
        }
        
        private void OnCacheUpdateMessage(CacheUpdateMessage cacheUpdateMessage)
        {
            if (cacheUpdateMessage.CacheKey == Config.NewNotificationsCountCacheKey || 
                cacheUpdateMessage.CacheKey == Config.NewNewsArticlesCountCacheKey)
            {
                // Both counts are re-read on either key's update, because the combined flag needs
                // both. For example, 0 notifications and 3 news articles give a total of 3, so
                // UnreadAlerts is true, UnreadNotifications is false and UnreadNewsArticles is
                // true.
                var alerts = _preferencesCache.GetInt(Config.NewNotificationsCountCacheKey);
                var newsFeeds = _preferencesCache.GetInt(Config.NewNewsArticlesCountCacheKey);

                var total = alerts + newsFeeds;

                UnreadAlerts = total > 0;
                UnreadNotifications = alerts > 0;
                UnreadNewsArticles = newsFeeds > 0;
            }
        }
    }
}
