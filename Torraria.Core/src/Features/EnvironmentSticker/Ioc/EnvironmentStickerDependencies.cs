/*
 * Registers the environment sticker feature with the dependency container: the four country
 * form-fill view models, a list that gathers them, and the two services. RegisterDependencies
 * registers the view models first and the services second.
 */
using System.Collections.Generic;
using Torraria.Core.Features.EnvironmentSticker.Factories;
using Torraria.Core.Features.EnvironmentSticker.Services;
using Torraria.Core.Features.EnvironmentSticker.ViewModels.EnvironmentStickerFormFillType;
using Torraria.Services.Features.Common.Services;
using Torraria.Services.Ioc.Contracts;

namespace Torraria.Core.Features.EnvironmentSticker.Ioc
{
    internal class EnvironmentStickerDependencies : IDependenciesRegistry
    {
        public void RegisterDependencies(IIocService iocService)
        {
            RegisterViewModels(iocService);
            RegisterServices(iocService);
        }

        private static void RegisterViewModels(IIocService iocService)
        {
            iocService.RegisterType<GermanEnvironmentStickerFormFillTypeViewModel>();
            iocService.RegisterType<SwissEnvironmentStickerFormFillTypeViewModel>();
            iocService.RegisterType<FrenchEnvironmentStickerFormFillTypeViewModel>();
            iocService.RegisterType<AustriaEnvironmentStickerFormFillTypeViewModel>();
            // This factory builds the list by resolving the four view models through the same
            // container, so all four types must be registered by the time the list is resolved.
            // The list order is German, Swiss, French, Austria, which differs from the German,
            // French, Swiss order of the sticker type list.
            iocService.RegisterType<IList<IEnvironmentStickerFormFillTypeViewModel>>(() =>
                new List<IEnvironmentStickerFormFillTypeViewModel>
                {
                    iocService.Resolve<GermanEnvironmentStickerFormFillTypeViewModel>(),
                    iocService.Resolve<SwissEnvironmentStickerFormFillTypeViewModel>(),
                    iocService.Resolve<FrenchEnvironmentStickerFormFillTypeViewModel>(),
                    iocService.Resolve<AustriaEnvironmentStickerFormFillTypeViewModel>(),
                });
        }

        private static void RegisterServices(IIocService iocService)
        {
            // Binds each service interface to its implementation; the form factory holds no state,
            // so one shared instance can serve every caller.
            iocService.LazyConstructAndRegisterSingleton<IEnvironmentStickerFormFactoryService,
                EnvironmentStickerFormFactoryService>();
            iocService.LazyConstructAndRegisterSingleton<IEnvironmentStickerTypeFormFillService,
                EnvironmentStickerTypeFormFillService>();
        }
    }
}
