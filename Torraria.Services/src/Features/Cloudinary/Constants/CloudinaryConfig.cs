/*
 * Holds the Cloudinary account settings, the public id length range of 1 to 255, the scan tag
 * name, and the lists that UploadRequestValidator checks uploads against.
 */
using System.Collections.Generic;

namespace Torraria.Services.Features.Cloudinary.Constants
{
  public static class CloudinaryConfig
  {
    public const int MinimumPublicIdLength = 1;
    public const int MaximumPublicIdLength = 255;
    public const string CloudinaryCloudName = "YOUR_CLOUD_NAME";
    public const string CloudinaryApiKey = "YOUR_CLOUDINARY_API_KEY";
    public const string CloudinaryApiSecret = "YOUR_CLOUDINARY_API_SECRET";
    public const string LicensePlateScanIdTag = "LicensePlateScanID";

    public static readonly List<string> AcceptedMediaFileExtensions = new List<string> {".png", ".jpg", ".jpeg", ".gif", ".tiff", ".ico", ".pdf", ".svg", ".webp", ".jxr", ".wdp"};

    public static readonly List<char> NotAllowedPrefixAndSuffixCharactersInPublicId = new List<char> {'/', ' '};

    /// <summary>
    /// '/' is in both lists, so a slash is rejected anywhere in a public id, while a space is
    /// rejected only at either end.
    /// </summary>
    public static readonly List<char> NotAllowedCharactersInPublicId = new List<char> {'?', '&', '#', '/', '%', '<', '>', '+'};
  }
}
