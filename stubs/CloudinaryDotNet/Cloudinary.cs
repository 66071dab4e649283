// Stand-in for CloudinaryDotNet (not served here), written from the calls in 002 Features/Cloudinary and
// Features/EnvironmentSticker: Cloudinary.UploadAsync sends the file as a signed multipart POST to the upload URL
// and reads the JSON answer into ImageUploadResult. The URL comes from the environment variable CLOUDINARY_UPLOAD_URL
// (so a local image host can take it); unset, it is https://api.cloudinary.com/v1_1/<cloud name>/image/upload.
// As the library does, an HTTP error answer is returned in Error/StatusCode, not thrown.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using CloudinaryDotNet.Actions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CloudinaryDotNet
{
    public class Account
    {
        public Account(string cloud, string apiKey, string apiSecret)
        {
            Cloud = cloud;
            ApiKey = apiKey;
            ApiSecret = apiSecret;
        }

        public string Cloud { get; }
        public string ApiKey { get; }
        public string ApiSecret { get; }
    }

    public class Cloudinary
    {
        private static readonly HttpClient Http = new HttpClient();

        public Cloudinary(Account account)
        {
            Account = account ?? throw new ArgumentNullException(nameof(account));
        }

        public Account Account { get; }

        public async Task<ImageUploadResult> UploadAsync(ImageUploadParams parameters, CancellationToken cancellationToken = default)
        {
            if (parameters?.File == null) throw new ArgumentException("File must be specified in UploadParams");

            var uploadUrl = Environment.GetEnvironmentVariable("CLOUDINARY_UPLOAD_URL");
            if (string.IsNullOrEmpty(uploadUrl)) uploadUrl = $"https://api.cloudinary.com/v1_1/{Account.Cloud}/image/upload";

            // Signed fields: every field but file and api_key, sorted by name, joined as a query string, then the secret.
            var fields = new SortedDictionary<string, string>(StringComparer.Ordinal)
            {
                ["timestamp"] = DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString()
            };
            if (!string.IsNullOrEmpty(parameters.PublicId)) fields["public_id"] = parameters.PublicId;
            if (!string.IsNullOrEmpty(parameters.Tags)) fields["tags"] = parameters.Tags;
            if (!string.IsNullOrEmpty(parameters.Ocr)) fields["ocr"] = parameters.Ocr;
            var toSign = string.Join("&", fields.Select(f => f.Key + "=" + f.Value)) + Account.ApiSecret;
            var signature = Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(toSign))).ToLowerInvariant();

            using var content = new MultipartFormDataContent();
            foreach (var field in fields) content.Add(new StringContent(field.Value), field.Key);
            content.Add(new StringContent(Account.ApiKey ?? string.Empty), "api_key");
            content.Add(new StringContent(signature), "signature");

            // A FilePath that is an http or https URL is opened here as a local file, unlike
            // CloudinaryDotNet, whose FileDescription marks such a path as remote and sends the
            // URL for Cloudinary to fetch.
            var stream = parameters.File.Stream ?? File.OpenRead(parameters.File.FilePath);
            try
            {
                content.Add(new StreamContent(stream), "file", parameters.File.FileName ?? "file");
                using var response = await Http.PostAsync(uploadUrl, content, cancellationToken).ConfigureAwait(false);
                var body = await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);
                return ImageUploadResult.FromJson(response.StatusCode, body);
            }
            finally
            {
                if (parameters.File.Stream == null) stream.Dispose();
            }
        }
    }
}

namespace CloudinaryDotNet.Actions
{
    public class FileDescription
    {
        public FileDescription(string filePath)
        {
            FilePath = filePath;
            FileName = Path.GetFileName(filePath);
        }

        public FileDescription(string name, Stream stream)
        {
            FileName = name;
            Stream = stream;
        }

        public string FileName { get; }
        public string FilePath { get; }
        public Stream Stream { get; }
    }

    public class ImageUploadParams
    {
        public FileDescription File { get; set; }
        public string PublicId { get; set; }
        /// <summary>Comma-separated tags.</summary>
        public string Tags { get; set; }
        /// <summary>The OCR add-on to run on the image (e.g. "adv_ocr"); its answer comes back in JsonObj under info.ocr.</summary>
        public string Ocr { get; set; }
    }

    public class Error
    {
        public string Message { get; set; }
    }

    public class ImageUploadResult
    {
        public HttpStatusCode StatusCode { get; set; }
        public Error Error { get; set; }
        public string PublicId { get; set; }
        public Uri Uri { get; set; }
        public Uri SecureUri { get; set; }

        /// <summary>The whole JSON answer.</summary>
        public JToken JsonObj { get; set; }

        internal static ImageUploadResult FromJson(HttpStatusCode statusCode, string body)
        {
            var result = new ImageUploadResult { StatusCode = statusCode };
            try
            {
                result.JsonObj = string.IsNullOrWhiteSpace(body) ? null : JToken.Parse(body);
                if (result.JsonObj is JObject root)
                {
                    result.PublicId = (string)root["public_id"];
                    if (Uri.TryCreate((string)root["url"], UriKind.Absolute, out var url)) result.Uri = url;
                    if (Uri.TryCreate((string)root["secure_url"], UriKind.Absolute, out var secureUrl)) result.SecureUri = secureUrl;
                    if (root["error"] != null) result.Error = new Error { Message = (root["error"] as JObject)?["message"]?.ToString() ?? root["error"].ToString() };
                }
            }
            catch (JsonException)
            {
                result.Error = new Error { Message = body };
            }

            if (result.Error == null && (int)statusCode >= 400) result.Error = new Error { Message = $"HTTP {(int)statusCode}" };
            return result;
        }
    }
}
