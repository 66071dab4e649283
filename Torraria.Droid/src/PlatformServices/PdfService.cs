using System;
using System.IO;
using System.Threading.Tasks;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models.Device;
using Xamarin.Essentials;

namespace Torraria.Droid.PlatformServices
{
    /// <summary>
    /// Writes the PDF into the app's files folder (AppDataDirectory) or its cache, then has it
    /// opened: in the app, or by another app for the other contexts.
    /// </summary>
    public class PdfService : IPdfService
    {
        public async Task SaveAndView(string fileName, string contentType, MemoryStream stream, PDFOpenContext context)
        {
            var folder = context == PDFOpenContext.AppDataDirectory ? FileSystem.AppDataDirectory : FileSystem.CacheDirectory;
            var path = Path.Combine(folder, fileName.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase) ? fileName : fileName + ".pdf");
            File.WriteAllBytes(path, stream.ToArray());

            await Browser.OpenAsync(new Uri(path).AbsoluteUri, context == PDFOpenContext.InApp ? BrowserLaunchMode.SystemPreferred : BrowserLaunchMode.External);
        }
    }
}
