/*
 * Wraps the Cloudinary SDK behind ICloudinaryClient. The constructor builds one SDK instance from
 * the account constants in CloudinaryConfig, and Upload sends prepared parameters and turns any
 * thrown exception into a failed Result.
 */
using System;
using System.Threading.Tasks;
using CloudinaryDotNet;
using CloudinaryDotNet.Actions;
using Torraria.Domain;
using Torraria.Services.Features.Cloudinary.Constants;

namespace Torraria.Services.Features.Cloudinary.Client
{
  internal sealed class CloudinaryClient : ICloudinaryClient
  {
    private readonly CloudinaryDotNet.Cloudinary _cloudinary;

    public CloudinaryClient()
    {
      var account = new Account(CloudinaryConfig.CloudinaryCloudName, CloudinaryConfig.CloudinaryApiKey, CloudinaryConfig.CloudinaryApiSecret);
      _cloudinary = new CloudinaryDotNet.Cloudinary(account);
    }

    public async Task<Result<ImageUploadResult>> Upload(ImageUploadParams imageUploadParams)
    {
      try
      {
        // Only exceptions become failures; whatever UploadAsync returns is wrapped as Ok without
        // being inspected.
        var result = await _cloudinary.UploadAsync(imageUploadParams).ConfigureAwait(false);
        return Result.Ok(result);
      }
      catch (Exception)
      {
        return Result.Fail<ImageUploadResult>("Something went wrong when trying to upload image: " + imageUploadParams.Tags + " with id " + imageUploadParams.PublicId + " to cloudinary. Please try again");
      }
    }
  }
}
