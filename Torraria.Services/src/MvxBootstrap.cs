/*
 * Registers the app's services, API clients, caches and shared utilities in the MvvmCross
 * container, mostly as lazily constructed singletons. The overload that takes an IIocService also
 * adds the feature registries through that container. The parameterless Initialize runs five
 * registration steps in a fixed order, and the overload runs those first and then the feature
 * modules. Lazy registration builds no instance here: each type is constructed on its first
 * Resolve, and its constructor dependencies are filled from the container at that moment. Barrel
 * is the exception, because its ApplicationId must be set before Barrel.Current is read and
 * registered as a ready-made instance.
 */
using System;
using System.Collections.Generic;
using MvvmCross;
using MvvmCross.IoC;
using Xablu.WebApiClient;
using Flurl.Http.Configuration;
using Torraria.Services.Caching;
using Torraria.Services.Caching.Contracts;
using Torraria.Services.Clients;
using Torraria.Services.Clients.Contracts;
using Torraria.Services.Features.Automarkt.Ioc;
using Torraria.Services.Features.CarReports.Ioc;
using Torraria.Services.Features.Cloudinary.Ioc;
using Torraria.Services.Features.Common.Ioc;
using Torraria.Services.Features.Common.Services;
using Torraria.Services.Features.EnvironmentSticker.Ioc;
using Torraria.Services.Features.MarketValuation.IoC;
using Torraria.Services.Features.PurchasePromotions.Ioc;
using Torraria.Services.Features.MarketValuation.Client;
using Torraria.Services.Features.MarketValuation.Service;
using Torraria.Services.Services;
using Torraria.Services.Services.Contracts;
using Torraria.Services.Ioc.Extensions;
using MonkeyCache;
using MonkeyCache.SQLite;
using Torraria.Settings;
using Torraria.Domain.Contracts;
using Xamarin.Essentials;

namespace Torraria.Services
{
    public static class MvxBootstrap
    {
        /// <summary>
        /// Registers only into the static Mvx.IoCProvider, so the MvvmCross container must already
        /// exist when this runs; the feature modules are handled by the overload below.
        /// </summary>
        public static void Initialize()
        {
            RegisterServices();
            RegisterClients();
            RegisterRepositories();
            RegisterUtilities();
            // Registered after the services it resolves, although its factory runs only on the
            // first Resolve and not during this call.
            RegisterUserDataCommandListeners();
        }

        /// <summary>
        /// Runs the registrations above, then the feature registries, which go through the given
        /// container.
        /// </summary>
        public static void Initialize(IIocService iocService)
        {
            // The core registrations go directly into Mvx.IoCProvider; everything that follows in
            // this method goes through the iocService that was passed in.
            Initialize();
            // This is the only direct registration of a single type in this method; the rest of
            // the method hands the container to feature registries.
            iocService.LazyConstructAndRegisterSingleton<IFlurlClientFactory, PerBaseUrlFlurlClientFactory>();
            // These five modules expose static methods that receive the container directly, while
            // the last two are passed as registry types to RegisterDependenciesRegistry.
            CommonDependencies.RegisterDependencies(iocService);
            CloudinaryDependencies.RegisterCloudinaryDependencies(iocService);
            AutomarktDependencies.RegisterDependencies(iocService);
            EnvironmentStickerDependencies.RegisterDependencies(iocService);
            MarketValuationDependencies.RegisterDependencies(iocService);
            // Passed as type arguments, so the RegisterDependenciesRegistry extension creates and
            // runs these registry types instead of this method calling them.
            iocService.RegisterDependenciesRegistry<CarReportDependencies>();
            iocService.RegisterDependenciesRegistry<PurchasePromotionDependencies>();
        }

        /// <summary>
        /// Each line maps an interface to its implementation as a lazy singleton. The first Resolve
        /// constructs the implementation and fills its constructor parameters from the container,
        /// and later Resolves return that same instance. A service whose constructor needs a client
        /// or cache still works, because those are registered in later steps of Initialize, and
        /// nothing here is resolved before Initialize finishes.
        /// </summary>
        private static void RegisterServices()
        {
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IAppReviewService, AppReviewService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICacheListenerService, CacheListenerService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICarCommentService, CarCommentService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICarEditionService, CarEditionService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICarListService, CarListService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICarService, CarService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICustomReportService, CustomReportService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ITorrariaTierSubscriptionService, TorrariaTierSubscriptionService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IHeadersService, HeadersService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IPlayStoreInAppPurchaseService, PlayStoreInAppPurchaseService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IKilometerCheckService, KilometerCheckService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ILicensePlateScanService, LicensePlateScanService>();
            // StringExtensions.ToDisplayLicensePlateNumber creates its own LicensePlateService
            // directly, so that extension uses a separate instance from the one resolved through
            // this registration.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ILicensePlateService, LicensePlateService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IMolliePurchaseService, MolliePurchaseService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<INotificationService, NotificationService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IOCRService, OCRService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IOrderService, OrderService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IParkingService, ParkingService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IProductsService, ProductsService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ISubscriptionService, SubscriptionService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ITotalCostOfOwnershipService, TotalCostOfOwnershipService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IVoucherCodePurchaseService, VoucherCodePurchaseService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IAzureNotificationHubService, AzureNotificationHubService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IVehicleSubscriptionService, VehicleSubscriptionService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IAppStoreInAppPurchaseService, AppStoreInAppPurchaseService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IProductBundlesService, ProductBundlesService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ILocationService, LocationService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IMarketValuationService, MarketValuationService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<INewsFeedService, NewsFeedService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IDeviceTokenService, DeviceTokenService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IMyCarService, MyCarService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICheckoutService, CheckoutService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ITorrariaAccountService, TorrariaAccountService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IBundlePromotionsService, BundlePromotionsService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IUserDataService, UserDataService>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IRemoteConfigurationService, RemoteConfigurationService>();
        }

        /// <summary>
        /// API clients are registered the same lazy way; every service that takes one of these
        /// interfaces receives the same shared client instance.
        /// </summary>
        private static void RegisterClients()
        {
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICarClient, CarClient>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICustomReportClient, CustomReportClient>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IDeviceRegistrationClient, DeviceRegistrationClient>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IFeedbackClient, FeedbackClient>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IKilometerCheckClient, KilometerCheckClient>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<INotificationClient, NotificationClient>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IParkingClient, ParkingClient>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IPaymentClient, PaymentClient>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ISubscriptionClient, SubscriptionClient>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IAzureNotificationHubClient, AzureNotificationHubClient>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IVehicleSubscriptionClient, VehicleSubscriptionClient>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IProductBundlesClient, ProductBundlesClient>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IMarketValuationClient, MarketValuationClient>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<INewsFeedClient, NewsFeedClient>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IMyCarClient, MyCarClient>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICarListClient, CarListClient>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ITcoClient, TcoClient>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICheckoutClient, CheckoutClient>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ITorrariaAccountClient, TorrariaAccountClient>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IBundlePromotionsClient, BundlePromotionsClient>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IEnvironmentStickerClient, EnvironmentStickerClient>();
        }

        /// <summary>
        /// Cache abstractions, registered lazily like the services; ICache is served by
        /// BarrelCache, and each of the others has its own implementation.
        /// </summary>
        private static void RegisterRepositories()
        {
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICache, BarrelCache>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICarReportCache, CarReportCache>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ICustomReportCache, CustomReportCache>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IPreferencesCache, PreferencesCache>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<ISecureCache, SecureCache>();
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IParkingCache, ParkingCache>();
        }

        private static void RegisterUtilities()
        {
            // ApplicationId must be assigned before Barrel.Current is first read, because the next
            // line reads and registers that instance at once; the value decides where MonkeyCache
            // keeps its data.
            Barrel.ApplicationId = Config.ApplicationIdentifier;
            // Unlike the other registrations, this one stores an existing instance, so
            // Barrel.Current is read now, during Initialize, and not on the first Resolve.
            Mvx.IoCProvider.RegisterSingleton<IBarrel>(Barrel.Current);
        }

        private static void RegisterUserDataCommandListeners()
        {
            // Registers a factory, not a finished list. The listeners are resolved, and the list
            // is built, only when IEnumerable<IUserDataCommandListener> is first requested, and
            // that one list is reused afterwards. Each entry is the same singleton that resolving
            // its own interface returns, so a listener and the service share state. Each listed
            // interface must itself extend IUserDataCommandListener for the list to compile, and
            // any service added here must also be registered in RegisterServices, or resolving the
            // list fails.
            Mvx.IoCProvider.LazyConstructAndRegisterSingleton<IEnumerable<IUserDataCommandListener>>(() => new List<IUserDataCommandListener>
            {
                Mvx.IoCProvider.Resolve<IProductsService>(),
                Mvx.IoCProvider.Resolve<ITorrariaTierSubscriptionService>(),
                Mvx.IoCProvider.Resolve<IOrderService>(),
                Mvx.IoCProvider.Resolve<ICarListService>(),
                Mvx.IoCProvider.Resolve<IMyCarService>(),
                Mvx.IoCProvider.Resolve<INotificationService>(),
                Mvx.IoCProvider.Resolve<ITotalCostOfOwnershipService>(),
                Mvx.IoCProvider.Resolve<IKilometerCheckService>(),
                Mvx.IoCProvider.Resolve<ICustomReportService>(),
                Mvx.IoCProvider.Resolve<IVehicleSubscriptionService>(),
                Mvx.IoCProvider.Resolve<IParkingService>(),
                Mvx.IoCProvider.Resolve<IProductBundlesService>(),
                Mvx.IoCProvider.Resolve<IMarketValuationService>(),
                Mvx.IoCProvider.Resolve<INewsFeedService>(),
                Mvx.IoCProvider.Resolve<ITorrariaAccountService>(),
            });
        }
    }
}
