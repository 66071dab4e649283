/*
 * Registers the Cloudinary client, service and upload validator as lazily built singletons, so
 * each is created on first resolve and then shared; CloudinaryService receives the other two
 * through its constructor at that point.
 */
using Torraria.Services.Features.Cloudinary.Client;
using Torraria.Services.Features.Cloudinary.Services;
using Torraria.Services.Features.Cloudinary.Validation;
using Torraria.Services.Features.Common.Services;

namespace Torraria.Services.Features.Cloudinary.Ioc
{
  internal static class CloudinaryDependencies
  {
    public static void RegisterCloudinaryDependencies(IIocService iocService)
    {
      iocService.LazyConstructAndRegisterSingleton<ICloudinaryClient, CloudinaryClient>();
      iocService.LazyConstructAndRegisterSingleton<ICloudinaryService, CloudinaryService>();
      iocService.LazyConstructAndRegisterSingleton<IUploadRequestValidator, UploadRequestValidator>();
    }
  }
}
