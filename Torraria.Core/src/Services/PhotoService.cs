/*
 * Wraps the media plugin to pick a photo from the gallery or take one with the camera, passing the
 * requested size and compression quality through. Both methods return null instead of a file when
 * the device lacks the needed capability or the plugin throws a MediaPermissionException, so
 * callers must treat null as "no photo".
 */
using System.Threading.Tasks;
using Torraria.Core.Services.Contracts;
using Plugin.Media.Abstractions;

namespace Torraria.Core.Services
{
    public class PhotoService : IPhotoService
    {
        private readonly IMedia _media;

        public PhotoService(IMedia media)
        {
            _media = media;
        }

        /// <summary>
        /// compressionQuality defaults to 92 and is forwarded unchanged; it is not range-checked
        /// here.
        /// </summary>
        public async Task<MediaFile> PickPhoto(PhotoSize photoSize, int compressionQuality = 92)
        {
            if (!_media.IsPickPhotoSupported)
            {
                return null;
            }

            try
            {
                var photo = await _media.PickPhotoAsync(new PickMediaOptions
                {
                    PhotoSize = photoSize,
                    CompressionQuality = compressionQuality
                });

                return photo;
            }
            catch (MediaPermissionException)
            {
                return null;
            }
        }

        public async Task<MediaFile> TakePhoto(PhotoSize photoSize, int compressionQuality = 92)
        {
            // Taking a photo needs both an available camera and take-photo support; if either is
            // missing, null is returned before any camera call.
            if (!_media.IsCameraAvailable || !_media.IsTakePhotoSupported)
            {
                return null;
            }

            try
            {
                var photo = await _media.TakePhotoAsync(new StoreCameraMediaOptions
                {
                    PhotoSize = photoSize,
                    CompressionQuality = compressionQuality
                });

                return photo;
            }
            catch (MediaPermissionException)
            {
                return null;
            }
        }
    }
}
