/*
 * Fills the MvvmCross IoC container at startup. Initialize registers utilities and the AutoMapper
 * mapper, then view models, then services, then notification handlers. View models and a few
 * services are registered as plain types, so each resolve builds a new instance. Most services are
 * lazy singletons that are built on first resolve and then shared. The notification handler
 * service is built by a factory that resolves the cache and both handlers when it is first
 * requested. So those registrations must exist by then, but they do not have to exist at the
 * moment the factory is registered.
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
using Torraria.Core.ViewModels.NewsFeed;
using Torraria.Core.ViewModels.OnBoarding;
using Torraria.Services;
using Torraria.Services.Contracts;
using Torraria.Services.Services.Contracts;
using Torraria.Services.Validators;
using Torraria.Domain.Contracts;
using Torraria.Domain.Contracts.Parking;
using MvvmCross;
using MvvmCross.IoC;
using MvvmCross.ViewModels;
using Plugin.Media;
using Plugin.Media.Abstractions;
using Xamarin.Essentials;
using System.Collections.Generic;

namespace Torraria.Core
{
    public static class MvxBootstrap
    {
        /// <summary>
        /// Steps run in this order. The mapper and the dialog and media singletons are registered
        /// before anything that might resolve them.
        /// </summary>
        public static void Initialize()
        {
            RegisterUtilities();
            RegisterViewModels();
            RegisterServices();
            RegisterNotificationHandlers();
        }

        static void RegisterUtilities()
        {
            // The factory runs once, and every resolve then shares the same dialogs and media
            // instances.
            Mvx.IoCProvider.RegisterSingleton(() => UserDialogs.Instance);
            Mvx.IoCProvider.RegisterSingleton<IMedia>(() => CrossMedia.Current);

            RegisterMapping();
        }

        /// <summary>
        /// Builds one configuration from both mapping sets. The services layer's maps come first
        /// and this layer's news article map second, and a single mapper serves them all.
        /// </summary>
        static void RegisterMapping()
        {
            var config = new MapperConfiguration(cfg =>
            {
                Torraria.Services.MappingConfiguration.RegisterMappings(cfg);
                MappingConfiguration.RegisterMappings(cfg);
            });

            // Throws at startup if any destination member is left unmapped, so a bad map fails
            // here and not on first use.
            config.AssertConfigurationIsValid();

            var mapper = config.CreateMapper();
            // The mapper is registered as one ready instance that every consumer shares.
            Mvx.IoCProvider.RegisterSingleton(mapper);
        }

        /// <summary>
        /// RegisterType without singleton semantics means each resolve of these interfaces or view
        /// models builds a fresh instance, so no state carries over between screens.
        /// </summary>
        static void RegisterViewModels()
        {
            Mvx.IoCProvider.RegisterType<IMyTorrariaMarketValuationsSection, MyTorrariaMarketValuationsSection>();
            Mvx.IoCProvider.RegisterType<IMyTorrariaFavouritesSection, MyTorrariaFavouritesSection>();
            Mvx.IoCProvider.RegisterType<IMyTorrariaPurchasesSection, MyTorrariaPurchasesSection>();
            Mvx.IoCProvider.RegisterType<IMyTorrariaPersonalDetailsSection, MyTorrariaPersonalDetailsSection>();
            Mvx.IoCProvider.RegisterType<IMyTorrariaSettingsSection, MyTorrariaSettingsSection>();
            Mvx.IoCProvider.RegisterType<IMyTorrariaPremiumSection, MyTorrariaPremiumSection>();
            Mvx.IoCProvider.RegisterType<IMyTorrariaTcoSection, MyTorrariaTcoSection>();
            Mvx.IoCProvider.RegisterType<IMyTorrariaKmCheckSection, MyTorrariaKmCheckSection>();
            Mvx.IoCProvider.RegisterType<IMyTorrariaCustomReportsSection, MyTorrariaCustomReportsSection>();
            Mvx.IoCProvider.RegisterType<IMyTorrariaTorrariaPlusSection, MyTorrariaTorrariaPlusSection>();
            Mvx.IoCProvider.RegisterType<IMyTorrariaParkingHistorySection, MyTorrariaParkingHistorySection>();
            Mvx.IoCProvider.RegisterType<IMyTorrariaCreditsSection, MyTorrariaCreditsSection>();

            Mvx.IoCProvider.RegisterType<OnBoardingPageViewModel>();
            Mvx.IoCProvider.RegisterType<CarReportOnBoardingViewModel>();
            Mvx.IoCProvider.RegisterType<PremiumOnBoardingViewModel>();
            Mvx.IoCProvider.RegisterType<MyTorrariaOnBoardingViewModel>();
            Mvx.IoCProvider.RegisterType<NotificationsOnBoardingViewModel>();
            Mvx.IoCProvider.RegisterType<ParkingOnBoardingViewModel>();

            Mvx.IoCProvider.RegisterType<CarSearchViewModel>();
            Mvx.IoCProvider.RegisterType<MyTorrariaViewModel>();
            Mvx.IoCProvider.RegisterType<AlertsViewModel>();
            Mvx.IoCProvider.RegisterType<MyCarViewModel>();
            Mvx.IoCProvider.RegisterType<ParkingViewModel>();
            Mvx.IoCProvider.RegisterType<NotificationsViewModel>();
            Mvx.IoCProvider.RegisterType<NewsFeedViewModel>();
            Mvx.IoCProvider.RegisterType<SignInViewModel>();
            Mvx.IoCProvider.RegisterType<SignUpViewModel>();
        }

        static void RegisterServices()
        {
            // The services layer registers its own types first. After that the core services below
            // are added on top.
            Torraria.Services.MvxBootstrap.Initialize();

            // Lazy singletons are constructed on their first resolve, with dependencies injected
            // then, and the same instance is returned afterwards.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IApiExceptionHandlerService, ApiExceptionHandlerService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IAppExperienceService, AppExperienceService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICarListFactoryService, CarListFactoryService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICarReportNavigationService, CarReportNavigationService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IConnectivityService, ConnectivityService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICustomListService, CustomListService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICustomReportNavigationService, CustomReportNavigationService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IDeepLinkService, DeepLinkService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IDeviceLocationService, DeviceLocationService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IExceptionHandlerService, ExceptionHandlerService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ILocalizationService, LocalizationService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IPaymentsExceptionHandlerService, PaymentsExceptionHandlerService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IPermissionService, PermissionService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IPhotoService, PhotoService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IPurchaseNavigationService, PurchaseNavigationService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IShareService, ShareService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IUserDialogService, UserDialogService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IImageCache, Services.ImageCache>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IVehicleSubscriptionCoreService, VehicleSubscriptionCoreService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<INotificationsCoreService, NotificationsCoreService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IGpsCoreService, GpsCoreService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IParkingMapViewCoreService, ParkingMapViewCoreService>();

            // Unlike the services above, these three get a new instance on every resolve.
            Mvx.IoCProvider.RegisterType<ITorrariaPlusFactoryService, TorrariaPlusFactoryService>();
            Mvx.IoCProvider.RegisterType<IAppStoreInAppPurchaseCoreService, AppStoreInAppPurchaseCoreService>();
            Mvx.IoCProvider.RegisterType<IPaymentCoreService, PaymentCoreService>();
        }

        static void RegisterNotificationHandlers()
        {
            // The handlers are registered as types so the factory below can resolve them with
            // their own dependencies injected.
            Mvx.IoCProvider.RegisterType<StandardNotificationHandler>();
            Mvx.IoCProvider.RegisterType<ApkDueNotificationHandler>();

            // On first request, builds one NotificationHandlerService with the cache and a list
            // holding the standard handler, then the due-date handler, in that order.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<INotificationHandlerService>(() =>
                new NotificationHandlerService(Mvx.IoCProvider.Resolve<ICache>(), new List<INotificationHandler>
                {
                    Mvx.IoCProvider.Resolve<StandardNotificationHandler>(),
                    Mvx.IoCProvider.Resolve<ApkDueNotificationHandler>(),
                })
            );
        }
    }
}
