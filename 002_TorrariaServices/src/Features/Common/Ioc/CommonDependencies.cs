using Torraria.Services.Features.Common.Services;
using Torraria.Services.Features.Common.Validators.ChassisNumber;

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
      iocService.LazyConstructAndRegisterSingleton<IHttpService, HttpService>();
      iocService.LazyConstructAndRegisterSingleton<IBrowserService, BrowserService>();
      iocService.LazyConstructAndRegisterSingleton<IChassisNumberValidator, ChassisNumberValidator>();
    }
  }
}
