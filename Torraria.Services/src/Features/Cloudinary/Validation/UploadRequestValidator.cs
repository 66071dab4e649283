/*
 * Declares the FluentValidation rules for UploadRequest: a non-empty media path with an accepted
 * extension, non-empty tags, and a public id of allowed length with no disallowed characters at
 * its ends or inside it. The three public helpers back the Must rules, and each returns false on
 * null or empty input instead of throwing.
 */
using System;
using FluentValidation;
using System.IO;
using Torraria.Domain.Constants;
using Torraria.Services.Features.Cloudinary.Constants;
using Torraria.Services.Features.Cloudinary.Dtos.Upload;
using Torraria.Services.Validation;

namespace Torraria.Services.Features.Cloudinary.Validation
{
  public sealed class UploadRequestValidator : Validation<UploadRequest>, IUploadRequestValidator
  {
    public UploadRequestValidator()
    {
      RuleFor(x => x.MediaFilePath).NotNull().NotEmpty().Must(AcceptedExtensionNamesValidator).WithErrorCode(nameof(AcceptedExtensionNamesValidator));
      RuleFor(x => x.ImageUploadParamTags).NotNull().NotEmpty();
      RuleFor(x => x.PublicId).NotNull().Length(CloudinaryConfig.MinimumPublicIdLength, CloudinaryConfig.MaximumPublicIdLength).Must(PrefixAndSuffixValidator).WithErrorCode(nameof(PrefixAndSuffixValidator))
        .Must(InvalidCharactersValidator).WithErrorCode(nameof(InvalidCharactersValidator));
    }

    public bool AcceptedExtensionNamesValidator(string mediaFilePath)
    {
      if (string.IsNullOrEmpty(mediaFilePath))
      {
        return false;
      }

      // The extension is lower-cased before lookup, so "Car.JPG" gives ".jpg" and passes. Only the
      // last extension counts, so "scan.jpg.zip" gives ".zip" and fails. A path with no extension
      // gives an empty string and fails.
      var fileExtension = Path.GetExtension(mediaFilePath)?.ToLower();

      if (string.IsNullOrEmpty(fileExtension))
      {
        return false;
      }

      return CloudinaryConfig.AcceptedMediaFileExtensions?.Contains(fileExtension) ?? false;
    }

    public bool PrefixAndSuffixValidator(string publicId)
    {
      if (string.IsNullOrEmpty(publicId))
      {
        return false;
      }

      var publicIdLastItemIndex = publicId.Length;
      foreach (var publicIdNotAllowedPrefixAndSuffixCharacter in CloudinaryConfig.NotAllowedPrefixAndSuffixCharactersInPublicId)
      {
        // Compares the character at StandardConstant.FirstItemIndex, and the one
        // OneItemSubtraction places before the end, against each disallowed character, and returns
        // false on the first match.
        if (publicId[StandardConstant.FirstItemIndex] == publicIdNotAllowedPrefixAndSuffixCharacter || publicId[publicIdLastItemIndex - StandardConstant.OneItemSubtraction] == publicIdNotAllowedPrefixAndSuffixCharacter)
        {
          return false;
        }
      }

      return true;
    }

    public bool InvalidCharactersValidator(string publicId)
    {
      if (string.IsNullOrEmpty(publicId))
      {
        return false;
      }

      // Checks every character against the whole disallowed list and stops at the first hit, so
      // "car#1" is rejected at '#'.
      foreach (var character in publicId)
      {
        foreach (var publicIdNotAllowedCharacter in CloudinaryConfig.NotAllowedCharactersInPublicId)
        {
          if (character == publicIdNotAllowedCharacter)
          {
            return false;
          }
        }
      }

      return true;
    }
  }
}
