/*
 * Builds the app's dependency container at startup and registers everything the app resolves: the
 * container wrapper itself, the plugin utilities, one validated AutoMapper instance, view models,
 * platform services, notification handlers and feature registries. Initialize is the only entry
 * point, and it runs the private Register steps in a fixed order on one shared IIocService.
 * Services.MvxBootstrap.Initialize runs last, after every registration here is already in place.
 * Most services are registered as lazily built singletons. Section and page view models, the
 * notification handlers and three of the payment services are registered with RegisterType
 * instead.
 */
namespace Torraria.Core
{
    using System.Collections.Generic;
    using AutoMapper;
    using Services.Contracts;
    using Torraria.Services.Features.Common.Services;
    using Torraria.Services.Services.Contracts;
    using Acr.UserDialogs;
    using Plugin.Media;
    using Plugin.Media.Abstractions;
    using ViewModels;
    using ViewModels.Contracts;
    using Notifications;
    using Notifications.Contracts;
    using Torraria.Services.Caching;
    using Torraria.Services.Caching.Contracts;
    using Torraria.Services.Ioc.Extensions;
    using ViewModels.OnBoarding;
    using ViewModels.AccountUpdates;
    using ViewModels.ListItemModels.MyTorrariaListItemModels;
    using ViewModels.ListItemModels.MyTorrariaListItemModels.Contracts;
    using ViewModels.ViewModels;
    using Services;
    using Domain.Contracts;
    using Domain.Contracts.Parking;
    using Features.Automarkt.ViewModels;
    using Features.EnvironmentSticker.Ioc;
    using Features.ProductPurchasePromotions.Ioc;
    using Features.ProductsPromotion.Ioc;

    public static class IocBootstrap
    {
        /// <summary>
        /// Call this once, before anything is resolved from the container. Registrations only
        /// record types or factories, so the order of the steps matters little, except that the
        /// services bootstrap at the end receives the container after all of them are made.
        /// </summary>
        public static void Initialize()
        {
            // Wraps the MvvmCross IoC provider so the rest of the code registers and resolves
            // through IIocService rather than MvvmCross directly.
            IIocService iocService = new MvxIocService(MvvmCross.Mvx.IoCProvider);
            // Registers the wrapper as its own singleton so any class, such as the notification
            // factory below, can take IIocService as a dependency.
            iocService.RegisterSingleton(() => iocService);
            RegisterUtilities(iocService);
            RegisterMapping(iocService);
            RegisterViewModels(iocService);
            RegisterPlatformServices(iocService);
            RegisterNotificationHandlers(iocService);
            RegisterFeatures(iocService);

            Torraria.Services.MvxBootstrap.Initialize(iocService);
        }

        private static void RegisterUtilities(IIocService iocService)
        {
            // The lambdas read the plugin statics only when resolved, so the platform plugins are
            // not touched during registration.
            iocService.RegisterSingleton<IUserDialogs>(() => UserDialogs.Instance);
            iocService.RegisterSingleton<IMedia>(() => CrossMedia.Current);
        }

        private static void RegisterMapping(IIocService iocService)
        {
            // Every mapping profile, from the services layer and from this project, is added to
            // one configuration, so a single IMapper serves the whole app.
            MapperConfiguration mapperConfiguration = new MapperConfiguration(cfg =>
            {
                Torraria.Services.MappingConfiguration.RegisterMappings(cfg);
                Torraria.Services.Features.MarketValuation.Mapping.MarketValuationMapping.ConfigureMapping(cfg);
                Torraria.Services.Features.VehicleData.Mapping.VehicleDataMapping.ConfigureMapping(cfg);
                Torraria.Services.Features.Automarkt.Mapping.AutomarktMapping.ConfigureMapping(cfg);
                // This unqualified MappingConfiguration is a different class from the fully
                // qualified Torraria.Services one a few lines above, so both calls are needed.
                MappingConfiguration.RegisterMappings(cfg);
            });

            // AutoMapper throws here if any destination member is left unmapped, so a broken
            // profile stops the app at startup rather than failing later at the first map call.
            mapperConfiguration.AssertConfigurationIsValid();
            IMapper mapper = mapperConfiguration.CreateMapper();
            // Registered as a ready instance, not a factory, because the mapper is already built
            // and validated at this point.
            iocService.RegisterSingleton(mapper);
        }

        private static void RegisterViewModels(IIocService iocService)
        {
            // Each My Torraria section is registered against its interface, so its parent view
            // model can receive the sections through their interfaces.
            iocService.RegisterType<IMyTorrariaMarketValuationsSection, MyTorrariaMarketValuationsSection>();
            iocService.RegisterType<IMyTorrariaFavouritesSection, MyTorrariaFavouritesSection>();
            iocService.RegisterType<IMyTorrariaPurchasesSection, MyTorrariaPurchasesSection>();
            iocService.RegisterType<IMyTorrariaPersonalDetailsSection, MyTorrariaPersonalDetailsSection>();
            iocService.RegisterType<IMyTorrariaSettingsSection, MyTorrariaSettingsSection>();
            iocService.RegisterType<IMyTorrariaPremiumSection, MyTorrariaPremiumSection>();
            iocService.RegisterType<IMyTorrariaTcoSection, MyTorrariaTcoSection>();
            iocService.RegisterType<IMyTorrariaKmCheckSection, MyTorrariaKmCheckSection>();
            iocService.RegisterType<IMyTorrariaCustomReportsSection, MyTorrariaCustomReportsSection>();
            iocService.RegisterType<IMyTorrariaTorrariaPlusSection, MyTorrariaTorrariaPlusSection>();
            iocService.RegisterType<IMyTorrariaCreditsSection, MyTorrariaCreditsSection>();
            iocService.RegisterType<IMyTorrariaParkingHistorySection, MyTorrariaParkingHistorySection>();
            // Concrete view models are registered by their own type, with no interface, and are
            // resolved by that type.
            iocService.RegisterType<OnBoardingPageViewModel>();
            iocService.RegisterType<CarReportOnBoardingViewModel>();
            iocService.RegisterType<PremiumOnBoardingViewModel>();
            iocService.RegisterType<MyTorrariaOnBoardingViewModel>();
            iocService.RegisterType<NotificationsOnBoardingViewModel>();
            iocService.RegisterType<ParkingOnBoardingViewModel>();
            iocService.RegisterType<CarSearchViewModel>();
            iocService.RegisterType<MyTorrariaViewModel>();
            iocService.RegisterType<MyCarViewModel>();
            iocService.RegisterType<AlertsViewModel>();
            iocService.RegisterType<ParkingViewModel>();
            iocService.RegisterType<NotificationsViewModel>();
            iocService.RegisterType<NewsFeedViewModel>();
            iocService.RegisterType<SignInViewModel>();
            iocService.RegisterType<SignUpViewModel>();
            iocService.RegisterType<AutomarktViewModel>();
            // The only page-level view model registered behind an interface.
            iocService.RegisterType<IVehicleActionsViewModel, VehicleActionsViewModel>();
        }

        private static void RegisterPlatformServices(IIocService iocService)
        {
            iocService.LazyConstructAndRegisterSingleton<IApiExceptionHandlerService, ApiExceptionHandlerService>();
            iocService.LazyConstructAndRegisterSingleton<IAppExperienceService, AppExperienceService>();
            iocService.LazyConstructAndRegisterSingleton<ICarListFactoryService, CarListFactoryService>();
            iocService.LazyConstructAndRegisterSingleton<ICarReportNavigationService, CarReportNavigationService>();
            iocService.LazyConstructAndRegisterSingleton<IConnectivityService, ConnectivityService>();
            iocService.LazyConstructAndRegisterSingleton<ICustomListService, CustomListService>();
            iocService.LazyConstructAndRegisterSingleton<ICustomReportNavigationService, CustomReportNavigationService>();
            iocService.LazyConstructAndRegisterSingleton<IDeepLinkService, DeepLinkService>();
            iocService.LazyConstructAndRegisterSingleton<IExceptionHandlerService, ExceptionHandlerService>();
            iocService.LazyConstructAndRegisterSingleton<ILocalizationService, LocalizationService>();
            iocService.LazyConstructAndRegisterSingleton<IPaymentsExceptionHandlerService, PaymentsExceptionHandlerService>();
            iocService.LazyConstructAndRegisterSingleton<IPermissionService, PermissionService>();
            iocService.LazyConstructAndRegisterSingleton<IPhotoService, PhotoService>();
            iocService.LazyConstructAndRegisterSingleton<IPurchaseNavigationService, PurchaseNavigationService>();
            iocService.LazyConstructAndRegisterSingleton<IShareService, ShareService>();
            iocService.LazyConstructAndRegisterSingleton<IUserDialogService, UserDialogService>();
            iocService.LazyConstructAndRegisterSingleton<IImageCache, ImageCache>();
            iocService.LazyConstructAndRegisterSingleton<IVehicleSubscriptionCoreService, VehicleSubscriptionCoreService>();
            iocService.LazyConstructAndRegisterSingleton<INotificationsCoreService, NotificationsCoreService>();
            iocService.LazyConstructAndRegisterSingleton<IDeviceLocationService, DeviceLocationService>();
            iocService.LazyConstructAndRegisterSingleton<IGpsCoreService, GpsCoreService>();
            iocService.LazyConstructAndRegisterSingleton<IParkingMapViewCoreService, ParkingMapViewCoreService>();
            // These three payment-related services use RegisterType rather than the lazy singleton
            // registration used for the services around them.
            iocService.RegisterType<ITorrariaPlusFactoryService, TorrariaPlusFactoryService>();
            iocService.RegisterType<IAppStoreInAppPurchaseCoreService, AppStoreInAppPurchaseCoreService>();
            iocService.RegisterType<IPaymentCoreService, PaymentCoreService>();
            iocService.LazyConstructAndRegisterSingleton<ICarCommentCoreService,CarCommentCoreService>();
        }

        private static void RegisterNotificationHandlers(IIocService iocService)
        {
            iocService.RegisterType<StandardNotificationHandler>();
            iocService.RegisterType<ApkDueNotificationHandler>();
            
            // The factory body runs only when INotificationHandlerService is first resolved, so
            // ICache and both handlers must be resolvable by then, not at registration time. The
            // handlers passed in the list are the ones the two RegisterType lines above make
            // resolvable.
            iocService.LazyConstructAndRegisterSingleton<INotificationHandlerService>(() => 
                new NotificationHandlerService(iocService.Resolve<ICache>(),
                    new List<INotificationHandler>
                    {
                        iocService.Resolve<StandardNotificationHandler>(),
                        iocService.Resolve<ApkDueNotificationHandler>(),
                    }));
        }

        private static void RegisterFeatures(IIocService iocService)
        {
            // Each feature supplies its own registry type that holds that feature's registrations,
            // which keeps them out of this class.
            iocService.RegisterDependenciesRegistry<EnvironmentStickerDependencies>();
            iocService.RegisterDependenciesRegistry<ProductPurchasePromotionDependencies>();
            iocService.RegisterDependenciesRegistry<ProductsPromotionDependencies>();
        }
    }
}
