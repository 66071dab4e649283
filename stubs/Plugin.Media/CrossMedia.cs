// Plain stand-in for the device's camera and gallery (Plugin.Media, not served here), written from the calls in 001
// (Services/PhotoService.cs and the bootstraps). Photos come from CrossMedia.CameraSource / CrossMedia.GallerySource,
// which a test or the device stand-in sets: each returns the path of an image file, or null when the user cancels.
// With no source set the camera and the gallery are unavailable, so the app gets no photo. The file is handed over as
// it is (no resizing or compression here).
using System;
using System.IO;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media.Abstractions
{
    public enum PhotoSize
    {
        Small,
        Medium,
        Large,
        Full
    }

    public class StoreCameraMediaOptions
    {
        public PhotoSize PhotoSize { get; set; } = PhotoSize.Full;
        public int CompressionQuality { get; set; } = 100;
    }

    public class PickMediaOptions
    {
        public PhotoSize PhotoSize { get; set; } = PhotoSize.Full;
        public int CompressionQuality { get; set; } = 100;
    }

    public class MediaPermissionException : Exception
    {
        public MediaPermissionException(params string[] permissions) : base($"Permission not granted: {string.Join(", ", permissions)}") { }
    }

    public sealed class MediaFile : IDisposable
    {
        public MediaFile(string path)
        {
            Path = path;
        }

        public string Path { get; }

        public Stream GetStream() => File.OpenRead(Path);

        public void Dispose()
        {
        }
    }

    public interface IMedia
    {
        Task<bool> Initialize();
        bool IsCameraAvailable { get; }
        bool IsTakePhotoSupported { get; }
        bool IsPickPhotoSupported { get; }
        Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);
        Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null);
    }
}

namespace Plugin.Media
{
    public static class CrossMedia
    {
        /// <summary>What the camera "takes": a path to an image file, or null when the user cancels.</summary>
        public static Func<StoreCameraMediaOptions, Task<string>> CameraSource { get; set; }

        /// <summary>What the gallery "picks": a path to an image file, or null when the user cancels.</summary>
        public static Func<PickMediaOptions, Task<string>> GallerySource { get; set; }

        public static bool IsSupported => true;

        public static IMedia Current { get; } = new DeviceMedia();

        private sealed class DeviceMedia : IMedia
        {
            public Task<bool> Initialize() => Task.FromResult(true);

            public bool IsCameraAvailable => CameraSource != null;
            public bool IsTakePhotoSupported => CameraSource != null;
            public bool IsPickPhotoSupported => GallerySource != null;

            public async Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options)
            {
                var source = CameraSource ?? throw new NotSupportedException("This device has no camera");
                return ToFile(await source(options).ConfigureAwait(false));
            }

            public async Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null)
            {
                var source = GallerySource ?? throw new NotSupportedException("This device has no photo gallery");
                return ToFile(await source(options).ConfigureAwait(false));
            }

            private static MediaFile ToFile(string path)
            {
                if (string.IsNullOrEmpty(path)) return null;
                return File.Exists(path) ? new MediaFile(path) : throw new FileNotFoundException("The photo file does not exist", path);
            }
        }
    }
}
