/*
 * Saves a document held in a memory stream and opens it in the way a PDFOpenContext value names.
 */
using Torraria.Domain.Models.Device;
using System.IO;
using System.Threading.Tasks;

namespace Torraria.Domain.Contracts
{
    public interface IPdfService
    {
        Task SaveAndView(string fileName, string contentType, MemoryStream stream, PDFOpenContext context);
    }
}
