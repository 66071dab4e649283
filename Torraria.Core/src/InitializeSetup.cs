/*
 * Sets up the app at startup: it points the on-disk cache at the app data folder, registers
 * AppStart as the launch path, then calls IocBootstrap.Initialize. AppStart always opens
 * InitializeAppViewModel first. MappingConfiguration adds the news article mapping to a shared
 * AutoMapper configuration, and other code calls it while building that configuration.
 */
using Acr.UserDialogs;
using AutoMapper;
using Torraria.Services.Caching;
using Torraria.Services.Caching.Contracts;
using Torraria.Core.Notifications;
using Torraria.Core.Notifications.Contracts;
using Torraria.Core.Services;
using Torraria.Core.Services.Contracts;
using Torraria.Core.ViewModels;
using Torraria.Core.ViewModels.AccountUpdates;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels;
using Torraria.Core.ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
using Torraria.Core.ViewModels.OnBoarding;
using Torraria.Services;
using Torraria.Services.Services.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Domain.Contracts.Parking;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.Navigation;
using MvvmCross.ViewModels;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Xamarin.Essentials;
using System;
using System.Threading.Tasks;
using Torraria.Core.ViewModels.NewsFeed;

namespace Torraria.Core
{
    public class App : MvxApplication
    {
        public override void Initialize()
        {
            // Any failure while setting the cache path is swallowed, so startup goes on to
            // register the app start and the container.
            try
            {
                var persistencyPath = FileSystem.AppDataDirectory;
                MonkeyCache.BarrelUtils.SetBaseCachePath(persistencyPath);
            }
            catch (Exception)
            {
            }
            
            RegisterCustomAppStart<AppStart>();
            IocBootstrap.Initialize();
        }
    }

    public class AppStart : MvxAppStart
    {
        public AppStart(IMvxApplication application, IMvxNavigationService navigationService) : base(application, navigationService)
        {
        }
        
        /// <summary>
        /// The hint is ignored: every launch goes to the same first view model.
        /// </summary>
        protected override async Task NavigateToFirstViewModel(object hint = null)
        {
            await NavigationService.Navigate<InitializeAppViewModel>();
        }
    }

    public static class MappingConfiguration
    {
        /// <summary>
        /// These destination members have no matching source member, so they are ignored
        /// explicitly. Otherwise AssertConfigurationIsValid would reject the map as having unmapped
        /// members.
        /// </summary>
        public static void RegisterMappings(IMapperConfigurationExpression cfg)
        {
            cfg.CreateMap<Domain.Models.NewsFeed.NewsArticle, NewsArticleListItem>()
                .ForMember(x => x.VisitWebsiteCommand, opt => opt.Ignore())
                .ForMember(x => x.ViewVideoCommand, opt => opt.Ignore())
                .ForMember(x => x.AppNavigationCommand, opt => opt.Ignore())
                .ForMember(x => x.SendFeedbackCommand, opt => opt.Ignore())
                .ForMember(x => x.SendFeedbackText, opt => opt.Ignore())
                .ForMember(x => x.OfferEndsKeyLabel, opt => opt.Ignore())
                .ForMember(x => x.OfferEndsValueLabel, opt => opt.Ignore());
        }
    }
}
