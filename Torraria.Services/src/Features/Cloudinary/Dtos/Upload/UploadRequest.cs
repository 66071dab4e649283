/*
 * Carries the local file path, tag string and optional public id for one Cloudinary upload.
 */
namespace Torraria.Services.Features.Cloudinary.Dtos.Upload
{
  public sealed class UploadRequest
  {
    public string MediaFilePath { get; set; }
    public string ImageUploadParamTags { get; set; }
    public string PublicId { get; set; }
  }
}
