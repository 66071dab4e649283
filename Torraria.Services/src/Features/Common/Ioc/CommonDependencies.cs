/*
 * Binds eleven service and validator interfaces to their implementations through the given IoC
 * service's LazyConstructAndRegisterSingleton call, one registration per interface, with no input
 * besides the IoC service.
 */
using Torraria.Services.Features.Common.Services;
using Torraria.Services.Features.Common.Validators.ChassisNumber;
using Torraria.Services.Validation;

namespace Torraria.Services.Features.Common.Ioc
{
  public static class CommonDependencies
  {
    /// <summary>
    /// HttpService needs the logging service registered here, plus a mapper, connectivity,
    /// analytics and Flurl factory registered elsewhere, all before it is first resolved.
    /// </summary>
    public static void RegisterDependencies(IIocService iocService)
    {
      iocService.LazyConstructAndRegisterSingleton<ILoggingService, MvxLoggingService>();
      // HttpService comes after the logging registration it depends on; its other dependencies are
      // registered outside this method.
      iocService.LazyConstructAndRegisterSingleton<IHttpService, HttpService>();
      iocService.LazyConstructAndRegisterSingleton<IBrowserService, BrowserService>();
      // The remaining registrations, apart from DateTimeService, bind validators for chassis
      // numbers, license plates, house numbers and their extensions, zip codes, phone numbers and
      // emails, through the same call as the services above.
      iocService.LazyConstructAndRegisterSingleton<IChassisNumberValidator, ChassisNumberValidator>();
      iocService.LazyConstructAndRegisterSingleton<IDateTimeService, DateTimeService>();
      iocService.LazyConstructAndRegisterSingleton<ILicensePlateValidator, LicensePlateValidator>();
      iocService.LazyConstructAndRegisterSingleton<IHouseNumberValidator, HouseNumberValidator>();
      iocService.LazyConstructAndRegisterSingleton<IDutchHouseNumberExtensionValidator, DutchHouseNumberExtensionValidator>();
      iocService.LazyConstructAndRegisterSingleton<IZipCodeValidator, ZipCodeValidator>();
      iocService.LazyConstructAndRegisterSingleton<IDutchPhoneNumberValidator, DutchPhoneNumberValidator>();
      iocService.LazyConstructAndRegisterSingleton<IEmailValidator, EmailValidator>();
    }
  }
}
