/*
 * Declares a module that registers its dependencies into the given IIocService.
 */
using Torraria.Services.Features.Common.Services;

namespace Torraria.Services.Ioc.Contracts
{
    public interface IDependenciesRegistry
    {
        void RegisterDependencies(IIocService iocService);
    }
}
