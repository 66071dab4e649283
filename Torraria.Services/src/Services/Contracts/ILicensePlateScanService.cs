/*
 * Declares reading a license plate string from an image at a media file path.
 */
using System.Threading.Tasks;

namespace Torraria.Services.Services.Contracts
{
    public interface ILicensePlateScanService
    {
        Task<string> GetLicensePlateFromImage(string mediaFilePath);
    }
}
