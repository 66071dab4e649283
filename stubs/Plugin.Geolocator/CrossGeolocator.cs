// Plain stand-in for the device's location provider (Plugin.Geolocator, not served here), written from the calls in
// 001 Services/DeviceLocationService.cs. The device has a position when CrossGeolocator.PositionSource gives one; by
// default that reads the environment variable TORRARIA_DEVICE_LOCATION ("lat,lon", invariant decimals), and with it
// unset the device has no location (geolocation unavailable and not enabled).
using System;
using System.Globalization;

namespace Plugin.Geolocator.Abstractions
{
    public class Position
    {
        public Position(double latitude, double longitude)
        {
            Latitude = latitude;
            Longitude = longitude;
        }

        public double Latitude { get; }
        public double Longitude { get; }
    }

    public interface IGeolocator
    {
        bool IsGeolocationAvailable { get; }
        bool IsGeolocationEnabled { get; }
    }
}

namespace Plugin.Geolocator
{
    using Plugin.Geolocator.Abstractions;

    public static class CrossGeolocator
    {
        /// <summary>The device's current position, or null when it has none.</summary>
        public static Func<Position> PositionSource { get; set; } = FromEnvironment;

        public static bool IsSupported => true;

        public static IGeolocator Current { get; } = new DeviceGeolocator();

        private static Position FromEnvironment()
        {
            var parts = Environment.GetEnvironmentVariable("TORRARIA_DEVICE_LOCATION")?.Split(',');
            if (parts == null || parts.Length != 2) return null;
            return double.TryParse(parts[0].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out var latitude)
                   && double.TryParse(parts[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out var longitude)
                ? new Position(latitude, longitude)
                : null;
        }

        private sealed class DeviceGeolocator : IGeolocator
        {
            public bool IsGeolocationAvailable => PositionSource?.Invoke() != null;
            public bool IsGeolocationEnabled => PositionSource?.Invoke() != null;
        }
    }
}
