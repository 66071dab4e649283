/*
 * Declares a client that uploads an image to Cloudinary and returns the library's upload result
 * wrapped in a Result.
 */
using System.Threading.Tasks;

using CloudinaryDotNet.Actions;

using Torraria.Domain;

namespace Torraria.Services.Features.Cloudinary.Client
{
    public interface ICloudinaryClient
    {
        Task<Result<ImageUploadResult>> Upload(ImageUploadParams imageUploadParams);
    }
}
