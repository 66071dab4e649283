using Torraria.Services.Features.Cloudinary.Dtos.Upload;
using Torraria.Services.Validation;

namespace Torraria.Services.Features.Cloudinary.Validation
{
    /// <summary>
    /// Validates an image upload request.
    /// </summary>
    public interface IUploadRequestValidator : IFluentValidator<UploadRequest>
    {
    }
}
