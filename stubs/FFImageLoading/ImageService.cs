// Plain stand-in for FFImageLoading (not served here), the image loader's service as 001 Services/ImageCache.cs calls
// it. Images are not loaded or cached by this part; each cache invalidation the app asks for is recorded in
// ImageService.Instance.Invalidations (the image view the app binds is in MvxCachedImageView.cs).
using System.Collections.Generic;
using System.Threading.Tasks;
using FFImageLoading.Cache;

namespace FFImageLoading.Cache
{
    public enum CacheType
    {
        Memory,
        Disk,
        All
    }
}

namespace FFImageLoading
{
    public class ImageService
    {
        private readonly List<CacheType> _invalidations = new List<CacheType>();

        public static ImageService Instance { get; } = new ImageService();

        public IReadOnlyList<CacheType> Invalidations
        {
            get
            {
                lock (_invalidations) return _invalidations.ToArray();
            }
        }

        public Task InvalidateCacheAsync(CacheType cacheType)
        {
            lock (_invalidations) _invalidations.Add(cacheType);
            return Task.CompletedTask;
        }
    }
}
