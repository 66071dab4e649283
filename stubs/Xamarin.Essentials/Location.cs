// Stand-in for Xamarin.Essentials (the served 1.8.1 throws on net10.0): Location with the distance by the haversine
// formula, Geolocation, Geocoding and Permissions.
// The device position comes from Geolocation.LocationSource; by default that reads the environment variable
// TORRARIA_DEVICE_LOCATION ("lat,lon", invariant decimals) and gives null (no fix) when it is unset.
// There is no geocoding service here: Geocoding asks the geocoder stand-in at TORRARIA_GEOCODER_URL (the backend
// stand-in's /geocode, answering from its parking spots' addresses); unset, or for a reverse lookup, it finds nothing.
// Permissions answer from Permissions.StatusSource (permission type -> status); by default a device that grants them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public enum DistanceUnits
    {
        Kilometers,
        Miles
    }

    public class Location
    {
        private const double EarthRadiusKm = 6371.0;
        private const double MilesPerKm = 0.621371192237334;

        public Location()
        {
            Timestamp = DateTimeOffset.UtcNow;
        }

        public Location(double latitude, double longitude) : this()
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public DateTimeOffset Timestamp { get; set; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public double? Altitude { get; set; }
        public double? Accuracy { get; set; }
        public double? Speed { get; set; }
        public double? Course { get; set; }
        public bool IsFromMockProvider { get; set; }

        /// <summary>Great-circle distance on a sphere of the mean earth radius.</summary>
        public static double CalculateDistance(Location locationStart, Location locationEnd, DistanceUnits units)
        {
            if (locationStart == null) throw new ArgumentNullException(nameof(locationStart));
            if (locationEnd == null) throw new ArgumentNullException(nameof(locationEnd));

            static double Radians(double degrees) => degrees * Math.PI / 180.0;
            var dLat = Radians(locationEnd.Latitude - locationStart.Latitude);
            var dLon = Radians(locationEnd.Longitude - locationStart.Longitude);
            var a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2)
                    + Math.Cos(Radians(locationStart.Latitude)) * Math.Cos(Radians(locationEnd.Latitude)) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            var km = EarthRadiusKm * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
            return units == DistanceUnits.Miles ? km * MilesPerKm : km;
        }
    }

    public enum GeolocationAccuracy
    {
        Default,
        Lowest,
        Low,
        Medium,
        High,
        Best
    }

    public class GeolocationRequest
    {
        public GeolocationAccuracy DesiredAccuracy { get; set; }
        public TimeSpan Timeout { get; set; }
    }

    public static class Geolocation
    {
        /// <summary>The device's current position, or null when it has none.</summary>
        public static Func<Location> LocationSource { get; set; } = FromEnvironment;

        public static Task<Location> GetLastKnownLocationAsync() => Task.FromResult(LocationSource?.Invoke());

        public static Task<Location> GetLocationAsync(GeolocationRequest request) => Task.FromResult(LocationSource?.Invoke());

        private static Location FromEnvironment()
        {
            var parts = Environment.GetEnvironmentVariable("TORRARIA_DEVICE_LOCATION")?.Split(',');
            if (parts == null || parts.Length != 2) return null;
            return double.TryParse(parts[0].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out var latitude)
                   && double.TryParse(parts[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out var longitude)
                ? new Location(latitude, longitude)
                : null;
        }
    }

    public class Placemark
    {
        public Location Location { get; set; }
    }

    public static class Geocoding
    {
        private static readonly System.Net.Http.HttpClient Http = new System.Net.Http.HttpClient();

        public static async Task<IEnumerable<Location>> GetLocationsAsync(string address)
        {
            var geocoder = Environment.GetEnvironmentVariable("TORRARIA_GEOCODER_URL");
            if (string.IsNullOrEmpty(geocoder)) return Enumerable.Empty<Location>();
            using var found = System.Text.Json.JsonDocument.Parse(await Http.GetStringAsync($"{geocoder}?address={Uri.EscapeDataString(address ?? "")}"));
            return found.RootElement.EnumerateArray()
                .Select(place => new Location(place.GetProperty("latitude").GetDouble(), place.GetProperty("longitude").GetDouble())).ToList();
        }

        public static Task<IEnumerable<Placemark>> GetPlacemarksAsync(double latitude, double longitude) => Task.FromResult(Enumerable.Empty<Placemark>());
    }

    public enum PermissionStatus
    {
        Unknown,
        Denied,
        Disabled,
        Granted,
        Restricted
    }

    public static class Permissions
    {
        /// <summary>The answer to a permission request, by permission type (e.g. typeof(Permissions.StorageWrite)).</summary>
        public static Func<Type, PermissionStatus> StatusSource { get; set; } = _ => PermissionStatus.Granted;

        public static Task<PermissionStatus> RequestAsync<TPermission>() where TPermission : BasePermission, new()
            => Task.FromResult(StatusSource(typeof(TPermission)));

        public abstract class BasePermission
        {
        }

        public class StorageWrite : BasePermission
        {
        }

        public class LocationWhenInUse : BasePermission
        {
        }
    }
}
