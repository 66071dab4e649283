/*
 * Lets a registry type add its bindings to a container. The new() constraint allows creating a
 * throwaway instance, and its RegisterDependencies receives the given IIocService.
 */
using Torraria.Services.Features.Common.Services;
using Torraria.Services.Ioc.Contracts;

namespace Torraria.Services.Ioc.Extensions
{
    public static class IocServiceExtensions
    {
        public static void RegisterDependenciesRegistry<TDependenciesRegistry>(this IIocService iocService) where TDependenciesRegistry : IDependenciesRegistry, new()
        {
            new TDependenciesRegistry().RegisterDependencies(iocService);
        }
    }
}
