/*
 * Registers CarService as the singleton ICarService through the IoC service's lazy-construct
 * registration whenever RegisterDependencies is called.
 */
using Torraria.Services.Services;
using Torraria.Services.Services.Contracts;
using Torraria.Services.Features.Common.Services;
using Torraria.Services.Ioc.Contracts;

namespace Torraria.Services.Features.CarReports.Ioc
{
    internal sealed class CarReportDependencies : IDependenciesRegistry
    {

        public void RegisterDependencies(IIocService iocService)
        {
            iocService.LazyConstructAndRegisterSingleton<ICarService, CarService>();
        }
    }
}
