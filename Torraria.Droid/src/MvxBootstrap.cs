/*
 * Registers the Android implementations of six platform service interfaces with the MvvmCross IoC
 * container, so Initialize has to run before any of them is resolved.
 */
using Torraria.Domain.Contracts;
using Torraria.Core.Localization;
using Torraria.Droid.PlatformServices;
using MvvmCross.IoC;
using IoC = MvvmCross.Mvx;

namespace Torraria.Droid
{
    public static class MvxBootstrap
    {
        public static void Initialize()
        {
            // Each type is constructed only when its interface is first resolved, and that one
            // instance is then shared by every later resolve.
            IoC.IoCProvider.LazyConstructAndRegisterSingleton<IAppPlatform, AppPlatformService>();
            IoC.IoCProvider.LazyConstructAndRegisterSingleton<ILocale, LocaleService>();
            IoC.IoCProvider.LazyConstructAndRegisterSingleton<IAnalyticsService, FirebaseAnalyticsService>();
            IoC.IoCProvider.LazyConstructAndRegisterSingleton<IPdfService, PdfService>();
            IoC.IoCProvider.LazyConstructAndRegisterSingleton<IRemoteConfigurationPlatformService, RemoteConfigurationPlatformService>();
            IoC.IoCProvider.LazyConstructAndRegisterSingleton<IGpsService, GpsService>();
        }
    }
}
