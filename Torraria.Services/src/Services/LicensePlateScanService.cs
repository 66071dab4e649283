/*
 * Reads text from an image with the OCR service and picks a licence plate number from the
 * recognised text, returning an empty string when there is no path, no usable text or an error. It
 * first looks for a text annotation that is already an exactly formatted valid plate and only then
 * searches inside annotations for a plate pattern.
 */
using System.Linq;
using System.Threading.Tasks;
using Torraria.Dto;
using Torraria.Services.Services.Contracts;

namespace Torraria.Services.Services
{
    internal class LicensePlateScanService : ILicensePlateScanService
    {
        private readonly IOCRService _ocrService;
        private readonly ILicensePlateService _licensePlateService;
        private readonly IApiExceptionHandlerService _apiExceptionHandlerService;

        public LicensePlateScanService(IOCRService ocrService,
            ILicensePlateService licensePlateService,
            IApiExceptionHandlerService apiExceptionHandlerService)
        {
            _ocrService = ocrService;
            _licensePlateService = licensePlateService;
            _apiExceptionHandlerService = apiExceptionHandlerService;
        }

        public async Task<string> GetLicensePlateFromImage(string mediaFilePath)
        {
            if (string.IsNullOrEmpty(mediaFilePath)) return string.Empty;

            try
            {
                var ocrData = await _ocrService.GetImageTextData(mediaFilePath).ConfigureAwait(false);
                var licensePlateNumber = ExtractLicensePlateNumber(ocrData);

                return licensePlateNumber;
            }
            catch (System.Exception ex)
            {
                // Errors go to the exception handler instead of propagating, and the caller gets
                // an empty string as for any failed scan.
                await _apiExceptionHandlerService.HandleApiException(ex,false).ConfigureAwait(false);
                return string.Empty;
            }
        }

        private string ExtractLicensePlateNumber(OcrDataDto[] ocrData)
        {
            if (ocrData == null) return string.Empty;

            // Annotations from every OCR result are flattened into one sequence; results with null
            // annotations are skipped.
            var textAnnotations = ocrData.Where(data => data.TextAnnotations != null)
                .SelectMany(data => data.TextAnnotations);

            var anyValidPlateNumber = textAnnotations?
                .FirstOrDefault(ta =>
                    _licensePlateService.IsValidLicensePlate(ta?.Description) == Enums.LicensePlateValidity.Valid)
                ?.Description ?? string.Empty;

            if (string.IsNullOrEmpty(anyValidPlateNumber))
            {
                // Fallback: the first annotation containing a valid plate somewhere in its text,
                // for example inside a longer line.
                var possiblePlateNumber = textAnnotations?.FirstOrDefault(a =>
                    !string.IsNullOrEmpty(_licensePlateService.ExtractLicensePlate(a.Description)));

                // The plate is extracted again from that annotation; with no such annotation, the
                // null description makes this return an empty string.
                anyValidPlateNumber = _licensePlateService.ExtractLicensePlate(possiblePlateNumber?.Description);
            }

            return anyValidPlateNumber;
        }
    }
}
