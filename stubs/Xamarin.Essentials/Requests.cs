// Stand-in for Xamarin.Essentials (the served 1.8.1 throws on net10.0): Browser, Share and Clipboard. There is no
// browser or share sheet here, so each request is recorded: DeviceRequests keeps the last 100 and raises Requested,
// so that a device stand-in can show what the app asked to open, share or copy.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public sealed class DeviceRequest
    {
        public DeviceRequest(string kind, string text, string detail = null)
        {
            Kind = kind;
            Text = text;
            Detail = detail;
            Time = DateTimeOffset.Now;
        }

        /// <summary>"Browser", "Share" or "Clipboard".</summary>
        public string Kind { get; }
        /// <summary>The URL, shared text or copied text.</summary>
        public string Text { get; }
        /// <summary>The launch mode or share title, when given.</summary>
        public string Detail { get; }
        public DateTimeOffset Time { get; }
    }

    public static class DeviceRequests
    {
        private static readonly List<DeviceRequest> Items = new List<DeviceRequest>();

        public static event Action<DeviceRequest> Requested;

        public static IReadOnlyList<DeviceRequest> Recent
        {
            get
            {
                lock (Items) return Items.ToArray();
            }
        }

        internal static void Add(DeviceRequest request)
        {
            lock (Items)
            {
                Items.Add(request);
                if (Items.Count > 100) Items.RemoveAt(0);
            }

            Requested?.Invoke(request);
        }
    }

    public enum BrowserLaunchMode
    {
        SystemPreferred,
        External
    }

    public static class Browser
    {
        public static Task OpenAsync(string uri) => OpenAsync(uri, BrowserLaunchMode.SystemPreferred);

        public static Task OpenAsync(string uri, BrowserLaunchMode launchMode)
        {
            if (string.IsNullOrWhiteSpace(uri)) throw new ArgumentNullException(nameof(uri));
            DeviceRequests.Add(new DeviceRequest("Browser", new Uri(uri).AbsoluteUri, launchMode.ToString()));
            return Task.CompletedTask;
        }
    }

    public class ShareTextRequest
    {
        public string Text { get; set; }
        public string Title { get; set; }
    }

    public static class Share
    {
        public static Task RequestAsync(ShareTextRequest request)
        {
            if (request == null) throw new ArgumentNullException(nameof(request));
            DeviceRequests.Add(new DeviceRequest("Share", request.Text, request.Title));
            return Task.CompletedTask;
        }
    }

    public static class Clipboard
    {
        public static Task SetTextAsync(string text)
        {
            DeviceRequests.Add(new DeviceRequest("Clipboard", text));
            return Task.CompletedTask;
        }
    }
}
