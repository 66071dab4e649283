// Stand-in for Cloudinary's OCR add-on (part of the backend stand-in, see Program.cs): the text of an
// uploaded image is read with Debian's tesseract-ocr (`tesseract`, installed by the README's steps).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Torraria.Backend
{
    static class Ocr
    {
        /// <summary>
        /// The annotations as the add-on gives them: first the whole text, then each word. An image with
        /// no text gives none; without tesseract the upload is refused.
        /// </summary>
        public static List<object> Read(byte[] image)
        {
            var file = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(file, image);
                var start = new ProcessStartInfo("tesseract", new[] { file, "stdout", "--psm", "6" }) { RedirectStandardOutput = true, RedirectStandardError = true };
                using var process = Process.Start(start) ?? throw new Refusal(500, "OCR is niet beschikbaar.");
                var text = process.StandardOutput.ReadToEnd().Trim();
                process.WaitForExit();
                var annotations = new List<object>();
                if (text.Length == 0) return annotations;
                annotations.Add(new { locale = "nl", description = text });
                annotations.AddRange(text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).Select(word => new { description = word }));
                return annotations;
            }
            catch (System.ComponentModel.Win32Exception)
            {
                throw new Refusal(500, "OCR is niet beschikbaar: tesseract is niet geïnstalleerd.");
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
