using System.IO;

namespace Torraria.Domain.Models
{
    /// <summary>
    /// Outcome of a PDF download; the caller owns the stream and must dispose it when done.
    /// </summary>
    public class DownloadPdfResponse
    {
        // Memory stream of the PDF content
        public MemoryStream MemoryStream { get; }

        // Was the response a success or not
        public bool IsSuccess { get; }

        //! Constructor
        public DownloadPdfResponse(bool isSuccess, MemoryStream memoryStream)
        {
            MemoryStream = memoryStream;
            IsSuccess = isSuccess;
        }
    }
}
