/*
 * Turns an UploadRequest into a Cloudinary upload. It fills in a missing public id, validates the
 * request, builds SDK upload parameters and hands them to ICloudinaryClient, returning either the
 * validation errors or the client's outcome.
 */
using System;
using System.Threading.Tasks;
using CloudinaryDotNet.Actions;
using Torraria.Domain;
using Torraria.Services.Features.Cloudinary.Client;
using Torraria.Services.Features.Cloudinary.Dtos.Upload;
using Torraria.Services.Features.Cloudinary.Validation;

namespace Torraria.Services.Features.Cloudinary.Services
{
  internal sealed class CloudinaryService : ICloudinaryService
  {
    private readonly ICloudinaryClient _cloudinaryClient;
    private readonly IUploadRequestValidator _uploadRequestValidator;

    public CloudinaryService(IUploadRequestValidator uploadRequestValidator, ICloudinaryClient cloudinaryClient)
    {
      _uploadRequestValidator = uploadRequestValidator;
      _cloudinaryClient = cloudinaryClient;
    }

    public async Task<Result<ImageUploadResult>> Upload(UploadRequest uploadRequest)
    {
      // Runs before validation so that a null or empty id never fails the length rule, and it
      // writes the generated GUID back into the caller's request. A GUID string has 36 characters,
      // made only of hex digits and hyphens, so it passes every public id rule.
      if (string.IsNullOrEmpty(uploadRequest.PublicId))
      {
        uploadRequest.PublicId = Guid.NewGuid().ToString();
      }

      var validationResult = await _uploadRequestValidator.ValidateAsync(uploadRequest).ConfigureAwait(false);

      if (!validationResult.IsValid)
      {
        // ToString on the FluentValidation result joins the messages of all failed rules into one
        // string.
        return Result.Fail<ImageUploadResult>(validationResult.ToString());
      }

      var imageUploadParams = new CloudinaryDotNet.Actions.ImageUploadParams
      {
        File = new FileDescription(uploadRequest.MediaFilePath),
        PublicId = uploadRequest.PublicId,
        Tags = uploadRequest.ImageUploadParamTags
      };

      var uploadResult = await _cloudinaryClient.Upload(imageUploadParams).ConfigureAwait(false);
      return uploadResult.IsFailure ? Result.Fail<ImageUploadResult>(uploadResult.Error) : Result.Ok(uploadResult.Value);
    }
  }
}
