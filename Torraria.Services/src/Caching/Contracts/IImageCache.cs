/*
 * Contract with a single asynchronous operation that clears all cached images.
 */
using System.Threading.Tasks;

namespace Torraria.Services.Caching.Contracts
{
    public interface IImageCache
    {
        Task ClearAllImageCaching();
    }
}
