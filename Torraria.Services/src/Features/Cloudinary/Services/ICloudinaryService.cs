/*
 * Declares the image upload service, which takes the app's own UploadRequest and returns the
 * Cloudinary upload result in a Result.
 */
using System.Threading.Tasks;

using CloudinaryDotNet.Actions;

using Torraria.Domain;
using Torraria.Services.Features.Cloudinary.Dtos.Upload;

namespace Torraria.Services.Features.Cloudinary.Services
{
    public interface ICloudinaryService
    {
        Task<Result<ImageUploadResult>> Upload(UploadRequest uploadRequest);
    }
}
