using System.Threading.Tasks;
using CloudinaryDotNet;
using CloudinaryDotNet.Actions;
using Torraria.Dto;
using Torraria.Services.Exceptions;
using Torraria.Services.Services.Contracts;
using Torraria.Settings;

namespace Torraria.Services.Services
{
    /// <summary>
    /// Reads the text in a photo by uploading it to Cloudinary with its OCR add-on; the image is
    /// tagged Config.LicensePlateScanIDTag.
    /// </summary>
    internal class OCRService : IOCRService
    {
        private readonly Cloudinary _cloudinary = new Cloudinary(new Account(Config.CloudinaryCloudName, Config.CloudinaryApiKey, Config.CloudinaryApiSecret));

        /// <summary>
        /// A failed upload throws, so the caller hands it to the exception handler.
        /// </summary>
        public async Task<OcrDataDto[]> GetImageTextData(string mediaFilePath)
        {
            var uploadResult = await _cloudinary.UploadAsync(new ImageUploadParams
            {
                File = new FileDescription(mediaFilePath),
                Tags = Config.LicensePlateScanIDTag,
                Ocr = "adv_ocr"
            }).ConfigureAwait(false);

            if (uploadResult.Error != null)
            {
                throw new ApiException(uploadResult.Error.Message, uploadResult.StatusCode, null);
            }

            return uploadResult.JsonObj?.SelectToken("info.ocr.adv_ocr.data")?.ToObject<OcrDataDto[]>();
        }
    }
}
