/*
 * Contract returning OCR text data for the image at a file path.
 */
using System.Threading.Tasks;
using Torraria.Dto;

namespace Torraria.Services.Services.Contracts
{
    public interface IOCRService
    {
        Task<OcrDataDto[]> GetImageTextData(string mediaFilePath);
    }
}
