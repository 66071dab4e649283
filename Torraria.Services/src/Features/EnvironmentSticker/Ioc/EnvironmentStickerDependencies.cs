/*
 * Registers the environment sticker validators, services and client, mostly as lazily built
 * singletons. The four country validators are singletons, and a list of them is registered with a
 * factory so that resolving IList<IOrderEnvironmentStickerRequestTypeValidator> yields all four.
 */
using System.Collections.Generic;
using Torraria.Services.Features.Common.Services;
using Torraria.Services.Features.EnvironmentSticker.Client;
using Torraria.Services.Features.EnvironmentSticker.Service;
using Torraria.Services.Features.EnvironmentSticker.Validation;
using Torraria.Services.Features.EnvironmentSticker.Validation.Contract;

namespace Torraria.Services.Features.EnvironmentSticker.Ioc
{
  internal static class EnvironmentStickerDependencies
  {
    public static void RegisterDependencies(IIocService iocService)
    {
      iocService.LazyConstructAndRegisterSingleton<IFrenchOrderEnvironmentStickerRequestValidator, FrenchOrderEnvironmentStickerRequestValidator>();
      iocService.LazyConstructAndRegisterSingleton<IAustriaOrderEnvironmentStickerRequestValidator, AustriaOrderEnvironmentStickerRequestValidator>();
      iocService.LazyConstructAndRegisterSingleton<ISwissOrderEnvironmentStickerRequestValidator, SwissOrderEnvironmentStickerRequestValidator>();
      iocService.LazyConstructAndRegisterSingleton<IGermanGreenOrderEnvironmentStickerRequestValidator, GermanGreenOrderEnvironmentStickerRequestValidator>();
      // RegisterType runs this factory on every resolve. Each resolve gets a new list holding the
      // same singleton validators, in the order French, Swiss, German green, Austria rather than
      // their registration order. The Resolve calls run only when the list is resolved, and by
      // then the validators above are registered.
      iocService.RegisterType<IList<IOrderEnvironmentStickerRequestTypeValidator>>(() =>
        new List<IOrderEnvironmentStickerRequestTypeValidator>
        {
          iocService.Resolve<IFrenchOrderEnvironmentStickerRequestValidator>(),
          iocService.Resolve<ISwissOrderEnvironmentStickerRequestValidator>(),
          iocService.Resolve<IGermanGreenOrderEnvironmentStickerRequestValidator>(),
          iocService.Resolve<IAustriaOrderEnvironmentStickerRequestValidator>()
        });

      // These singletons are built on first resolve, so their own dependencies, including the list
      // above, are resolved at that time.
      iocService.LazyConstructAndRegisterSingleton<IEnvironmentStickerEligibilityService, EnvironmentStickerEligibilityService>();
      iocService.LazyConstructAndRegisterSingleton<IEnvironmentStickerValidationService, EnvironmentStickerValidationService>();
      iocService.LazyConstructAndRegisterSingleton<IEnvironmentStickerPurchaseService, EnvironmentStickerPurchaseService>();
      iocService.LazyConstructAndRegisterSingleton<IEnvironmentStickerClient, EnvironmentStickerClient>();
      iocService.LazyConstructAndRegisterSingleton<IEnvironmentStickerImageService, EnvironmentStickerImageService>();
    }
  }
}
