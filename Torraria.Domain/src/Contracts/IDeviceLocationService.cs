/*
 * Contract for reading and changing the device's location state: whether geolocation exists and a
 * provider is on, the permission status and requests, one-off location reads, starting and
 * stopping updates, and turning an address into a Location.
 */
using System.Threading.Tasks;
using Torraria.Domain.Models;

namespace Torraria.Domain.Contracts
{
    public interface IDeviceLocationService
    {
        bool IsListening { get; }
        bool HasGeolocationAvailable();
        bool HasLocationProviderEnabled();
        Task<bool> HasGrantedLocationPermission();
        Task<DevicePermissionStatus> GetLocationPermissionStatus();
        /// <summary>
        /// Callers may pass how many attempts to make; five is used when none is given.
        /// </summary>
        Task RequestLocationPermission(int retryAttempts = 5);
        Task<Location> GetDeviceLastKnownLocationAsync();

        Task<Location> GetCurrentDeviceLocation();
        Task<Location> GetDeviceLocation();

        Task<bool> AskToEnableLocationProvider();

        Task GrantLocationPermission();
        Task EnableLocationProvider();

        bool StartListeningForLocationUpdates();
        bool StopListeningForLocationUpdates();

        Task<Location> GetLocationFromAddress(string address);

        bool HasAskedLocationPermission();

        Task<bool> HasDeniedLocationPermission();
    }
}
