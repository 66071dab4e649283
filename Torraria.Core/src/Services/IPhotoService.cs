/*
 * Takes a new photo or picks an existing one at the requested size; compression quality is 92 when
 * the caller leaves it out.
 */
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Torraria.Core.Services
{
    public interface IPhotoService
    {
        Task<MediaFile> TakePhoto(PhotoSize photoSize, int compressionQuality = 92);
        
        Task<MediaFile> PickPhoto(PhotoSize photoSize, int compressionQuality = 92);
    }
}
