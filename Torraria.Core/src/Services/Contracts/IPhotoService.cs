/*
 * Declares taking or picking a photo through Plugin.Media, sized by a PhotoSize and returned as a
 * MediaFile.
 */
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Torraria.Core.Services.Contracts
{
    public interface IPhotoService
    {
        /// <summary>
        /// The default of 92 is declared on this interface. Callers going through IPhotoService
        /// therefore get 92, whatever default the implementing method declares.
        /// </summary>
        Task<MediaFile> TakePhoto(PhotoSize photoSize, int compressionQuality = 92);

        Task<MediaFile> PickPhoto(PhotoSize photoSize, int compressionQuality = 92);
    }
}
