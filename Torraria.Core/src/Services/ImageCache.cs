/*
 * Empties every FFImageLoading cache at once by asking the shared image service to invalidate
 * CacheType.All.
 */
using Torraria.Services.Caching.Contracts;
using FFImageLoading.Cache;
using System.Threading.Tasks;

namespace Torraria.Core.Services
{
    public class ImageCache : IImageCache
    {
        public Task ClearAllImageCaching()
            => FFImageLoading.ImageService.Instance.InvalidateCacheAsync(CacheType.All);
    }
}
