// The device's part of the Android host stand-in (see Program.cs): what reaches the app from outside its screens.
//   token <token>          Firebase issues a new FCM token: the app's FirebaseMessagingService gets OnNewToken (as at
//                          the app's first start, where Firebase issues the install's token, kept in the app data folder)
//   push [<json>]          a push message arrives: the data payload given (a JSON object of strings), or, with none,
//                          every message the hub stand-in (TORRARIA_FCM_URL, the backend's /fcm/messages) holds for the
//                          last token; the app's FirebaseMessagingService gets OnMessageReceived
//   home                   the home key: the app goes to the background (its activity pauses and stops)
//   tray [<n>]             shows the notification tray; with n, taps its n-th entry (0-based)
//   fix <lat>,<lon>        a location fix: the device's position (GPS provider, Geolocator and Essentials) is there now
//   maptap <lat>,<lon>     taps the map on the screen at that point
//   marker <n>             taps the n-th marker of the map on the screen (as the map lists them)
//   scroll <list>          flings a list to its end (a list that loads more at its end does so)
//   toast                  taps the action of the last toast shown (a push's "View")
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using Android.App;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Locations;
using Newtonsoft.Json;

namespace Torraria.Device
{
    public static partial class Program
    {
        private static readonly HttpClient Hub = new HttpClient();
        private static string _fcmToken;

        /// <summary>Does one of the outside events above; answers what went wrong, or null.</summary>
        private static string ActOutside(string verb, string arg)
        {
            switch (verb)
            {
                case "token":
                    if (string.IsNullOrEmpty(arg)) return "token needs a token";
                    _fcmToken = arg;
                    File.WriteAllText(TokenFile, arg);
                    MessagingService().OnNewToken(arg);
                    return null;
                case "push":
                    if (string.IsNullOrEmpty(arg) && _fcmToken == null) return "no token yet: give the app one first (token <token>)";
                    var messages = !string.IsNullOrEmpty(arg)
                        ? new List<Dictionary<string, string>> { JsonConvert.DeserializeObject<Dictionary<string, string>>(arg) }
                        : JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(Hub.GetStringAsync(
                            $"{Environment.GetEnvironmentVariable("TORRARIA_FCM_URL")}?to={Uri.EscapeDataString(_fcmToken)}").Result);
                    if (messages.Count == 0) return "no push message for this device";
                    foreach (var message in messages)
                    {
                        var builder = new Firebase.Messaging.RemoteMessage.Builder("fcm.googleapis.com");
                        foreach (var entry in message) builder.AddData(entry.Key, entry.Value);
                        MessagingService().OnMessageReceived(builder.Build());
                    }

                    return null;
                case "home":
                    if (MvvmCross.Platforms.Android.Presenters.MvxAndroidViewPresenter.Current?.CurrentActivity == null) return "no app on the screen";
                    ToBackground();
                    return null;
                case "tray":
                    var tray = NotificationManager.FromContext(Application.Context).GetActiveNotifications();
                    for (var i = 0; i < tray.Length; i++)
                        Note($"Tray [{i}]: {Screen.Quote(tray[i].Notification.Extras.GetString("android.title") ?? "")} {Screen.Quote(tray[i].Notification.Extras.GetString("android.text") ?? "")}");
                    if (string.IsNullOrEmpty(arg)) return tray.Length == 0 ? "the tray is empty" : null;
                    if (!int.TryParse(arg, out var index) || index < 0 || index >= tray.Length) return $"the tray has no entry {arg}";
                    NotificationManager.FromContext(Application.Context).Cancel(tray[index].Id);
                    tray[index].Notification.ContentIntent?.Send();
                    _background = null;
                    return null;
                case "fix":
                    if (!(Point(arg) is LatLng fix)) return "fix needs <lat>,<lon>";
                    Plugin.Geolocator.CrossGeolocator.PositionSource = () => new Plugin.Geolocator.Abstractions.Position(fix.Latitude, fix.Longitude);
                    Xamarin.Essentials.Geolocation.LocationSource = () => new Xamarin.Essentials.Location(fix.Latitude, fix.Longitude);
                    ((LocationManager)Application.Context.GetSystemService(Android.Content.Context.LocationService))
                        .SetTestProviderLocation(LocationManager.GpsProvider, new Location(LocationManager.GpsProvider) { Latitude = fix.Latitude, Longitude = fix.Longitude });
                    return null;
                case "maptap":
                    if (!(Point(arg) is LatLng point)) return "maptap needs <lat>,<lon>";
                    if (!(MapOnScreen() is GoogleMap map)) return "no map on the screen";
                    map.PerformMapClick(point);
                    return null;
                case "marker":
                    if (!(MapOnScreen() is GoogleMap shownMap)) return "no map on the screen";
                    var markers = shownMap.Markers;
                    if (!int.TryParse(arg, out var n) || n < 0 || n >= markers.Count) return $"the map has no marker {arg}";
                    shownMap.PerformMarkerClick(markers[n]);
                    return null;
                case "toast":
                    if (!(Acr.UserDialogs.UserDialogs.Shown.LastOrDefault(d => d.Kind == "Toast")?.Config is Acr.UserDialogs.ToastConfig { Action: { Action: { } act } })) return "no toast with an action";
                    act();
                    return null;
                case "scroll":
                    if (!(Read().Views.LastOrDefault(v => v.Id != 0 && v.Id == Screen.IdOf(arg)) is AndroidX.RecyclerView.Widget.RecyclerView list)) return $"no list {arg} on the screen";
                    list.SmoothScrollToPosition(list.GetAdapter()?.ItemCount ?? 0);
                    return null;
                default:
                    return $"unknown action {verb}";
            }
        }

        private static string TokenFile => Path.Combine(Xamarin.Essentials.FileSystem.AppDataDirectory, "fcm-token");

        /// <summary>The install's token: issued at the app's first start, as Firebase does; a later start keeps it.</summary>
        private static void FirstToken()
        {
            if (File.Exists(TokenFile)) _fcmToken = File.ReadAllText(TokenFile);
            else ActOutside("token", "fcm-" + Guid.NewGuid().ToString("N"));
        }

        /// <summary>The map's markers as the screen lists them: [n] (lat, lon).</summary>
        internal static string Markers(MapView view)
        {
            var markers = MapOf(view).Markers;
            return " markers:" + (markers.Count == 0 ? " none" : string.Concat(markers.Take(20).Select((m, i) =>
                FormattableString.Invariant($" [{i}] ({m.Position.Latitude:0.#####}, {m.Position.Longitude:0.#####})"))));
        }

        private static LatLng Point(string text)
        {
            var parts = (text ?? "").Split(',');
            return parts.Length == 2 && double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var lat)
                                     && double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var lon)
                ? new LatLng(lat, lon) : null;
        }

        private static GoogleMap MapOnScreen() => Read().Views.OfType<MapView>().Select(MapOf).FirstOrDefault();

        private static GoogleMap MapOf(MapView view)
        {
            GoogleMap map = null;
            view.GetMapAsync(new MapReady(m => map = m));
            return map;
        }

        /// <summary>The app's Firebase messaging service, made as the system makes a service.</summary>
        private static Firebase.Messaging.FirebaseMessagingService MessagingService()
        {
            var type = _appTypes.Single(t => typeof(Firebase.Messaging.FirebaseMessagingService).IsAssignableFrom(t) && !t.IsAbstract);
            return (Firebase.Messaging.FirebaseMessagingService)Activator.CreateInstance(type, true);
        }

        private sealed class MapReady : Java.Lang.Object, IOnMapReadyCallback
        {
            private readonly Action<GoogleMap> _ready;

            public MapReady(Action<GoogleMap> ready) => _ready = ready;

            public void OnMapReady(GoogleMap googleMap) => _ready(googleMap);
        }
    }
}
