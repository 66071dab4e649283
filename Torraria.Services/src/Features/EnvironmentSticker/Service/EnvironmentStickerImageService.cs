/*
 * Uploads the front and back photos of a vehicle registration certificate to Cloudinary and writes
 * their secure URLs onto the order request. UploadFrontAndBackImages builds both public ids from
 * one GUID, uploads the front and then the back through the private UploadImage helper, and stops
 * at the first failure. UploadImage wraps the Cloudinary service call so that a thrown exception
 * becomes a failed Result carrying the path, id and exception message. The request is changed in
 * place and the same object is returned inside the Result.
 */
using System;
using System.Threading.Tasks;
using CloudinaryDotNet.Actions;
using Torraria.Domain;
using Torraria.Domain.Models.EnvironmentSticker;
using Torraria.Services.Features.Cloudinary.Dtos.Upload;
using Torraria.Services.Features.Cloudinary.Services;

namespace Torraria.Services.Features.EnvironmentSticker.Service
{
    internal sealed class EnvironmentStickerImageService : IEnvironmentStickerImageService
    {
        private readonly ICloudinaryService _cloudinaryService;

        public EnvironmentStickerImageService(ICloudinaryService cloudinaryService)
        {
            _cloudinaryService = cloudinaryService;
        }

        public async Task<Result<OrderEnvironmentStickerRequest>> UploadFrontAndBackImages(OrderEnvironmentStickerRequest orderEnvironmentStickerRequest)
        {
            // If either path is missing, no upload happens at all; the request comes back as Ok
            // with its URL properties left as they were.
            if (string.IsNullOrEmpty(orderEnvironmentStickerRequest.FrontRegistrationCertificatePath) || string.IsNullOrEmpty(orderEnvironmentStickerRequest.BackRegistrationCertificatePath))
            {
                return Result.Ok(orderEnvironmentStickerRequest);
            }

            // Both ids share one GUID and differ only in suffix, e.g. a GUID g gives "g_front" and
            // "g_back".
            string imageId = Guid.NewGuid().ToString();
            string frontImageId = $"{imageId}_front";
            Result<ImageUploadResult> frontImageUploadResult = await UploadImage(orderEnvironmentStickerRequest.FrontRegistrationCertificatePath!, frontImageId).ConfigureAwait(false);
            if (frontImageUploadResult.IsFailure)
            {
                // A front failure returns before the back upload starts.
                return Result.Fail<OrderEnvironmentStickerRequest>(frontImageUploadResult.Error);
            }

            string backImageId = $"{imageId}_back";
            Result<ImageUploadResult> backImageUploadResult = await UploadImage(orderEnvironmentStickerRequest.BackRegistrationCertificatePath!, backImageId).ConfigureAwait(false);
            if (backImageUploadResult.IsFailure)
            {
                // Here the front image is already uploaded, but the request's URL properties are
                // still unset.
                return Result.Fail<OrderEnvironmentStickerRequest>(backImageUploadResult.Error);
            }

            // A null upload value or a null SecureUri leaves the matching URL null while the
            // result is still Ok.
            orderEnvironmentStickerRequest.RegistrationCertificateFrontUrl = frontImageUploadResult.Value?.SecureUri?.AbsoluteUri;
            orderEnvironmentStickerRequest.RegistrationCertificateBackUrl = backImageUploadResult.Value?.SecureUri?.AbsoluteUri;
            return Result.Ok(orderEnvironmentStickerRequest);
        }

        private async Task<Result<ImageUploadResult>> UploadImage(string path, string id)
        {
            try
            {
                // Every upload uses the same tag, takes the given id as its public id and reads
                // the file from the local path.
                var uploadRequest = new UploadRequest() {ImageUploadParamTags = "EnvironmentStickerRegistrationCertificate", PublicId = id, MediaFilePath = path};
                Result<ImageUploadResult> imageUploadResult = await _cloudinaryService.Upload(uploadRequest).ConfigureAwait(false);
                return Result.Ok(imageUploadResult.Value);
            }
            catch (Exception e)
            {
                // Exceptions from the service become a failed Result whose message includes the
                // local path, the id and the exception text.
                return Result.Fail<ImageUploadResult>($"Failed to upload image {path} with id {id} to cloudinary. {e.Message}");
            }
        }
    }
}
