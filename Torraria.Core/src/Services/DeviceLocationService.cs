/*
 * Gathers the device location for the app. It reports whether geolocation is supported, enabled
 * and permitted, requests the permission, and reads a position, preferring the last known one over
 * a fresh fix. It also asks the user to turn on the location provider or grant permission and
 * hands those actions to the platform. Start and stop of continuous updates go to the GPS service,
 * and an address can be geocoded to coordinates. Whether permission was ever requested is
 * remembered in the preferences cache under a config key that the request method writes.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using AutoMapper;
using Torraria.Core.Localization.Translations;
using Torraria.Core.Services.Contracts;
using Torraria.Domain.Contracts;
using Torraria.Domain.Models;
using Torraria.Settings;
using MvvmCross.Base;
using Plugin.Geolocator;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using Xamarin.Essentials;
using Location = Torraria.Domain.Models.Location;
using PermissionStatus = Plugin.Permissions.Abstractions.PermissionStatus;

namespace Torraria.Core.Services
{
    public class DeviceLocationService : IDeviceLocationService
    {
        private readonly IUserDialogService _userDialogService;
        private readonly IMapper _mapper;
        private readonly IAppPlatform _appPlatform;
        private readonly IPreferencesCache _preferencesCache;
        private readonly IMvxMainThreadAsyncDispatcher _mvxMainThreadAsyncDispatcher;
        private readonly IGpsService _gpsService;

        /// <summary>
        /// Reads the GPS service's own flag rather than tracking listening state here.
        /// </summary>
        public bool IsListening => _gpsService.IsListening;

        public DeviceLocationService(
            IUserDialogService userDialogService,
            IMapper mapper,
            IAppPlatform appPlatform,
            IGpsService gpsService,
            IPreferencesCache preferencesCache,
            IMvxMainThreadAsyncDispatcher mvxMainThreadAsyncDispatcher)
        {
            _userDialogService = userDialogService;
            _mapper = mapper;
            _appPlatform = appPlatform;
            _gpsService = gpsService;
            _preferencesCache = preferencesCache;
            _mvxMainThreadAsyncDispatcher = mvxMainThreadAsyncDispatcher;
        }

        public bool HasGeolocationAvailable()
        {
            // On platforms without the geolocator plugin, both this and HasLocationProviderEnabled
            // report false instead of touching CrossGeolocator.Current.
            if (!CrossGeolocator.IsSupported) return false;
            return CrossGeolocator.Current.IsGeolocationAvailable;
        }

        public bool HasLocationProviderEnabled()
        {
            if (!CrossGeolocator.IsSupported) return false;
            return CrossGeolocator.Current.IsGeolocationEnabled;
        }

        public async Task<bool> HasGrantedLocationPermission()
        {
            var locationPermissionStatus = await GetLocationPermissionStatus();
            return locationPermissionStatus == DevicePermissionStatus.Granted;
        }

        public bool HasAskedLocationPermission()
        {
            // True once the key exists, whatever value it holds. RequestLocationPermission writes
            // it in its finally block, so a failed request still counts as asked.
            return _preferencesCache.HasKey(Config.HasAskedLocationPermission);
        }

        public async Task<bool> HasDeniedLocationPermission()
        {
            var locationPermissionStatus = await GetLocationPermissionStatus();
            return locationPermissionStatus == DevicePermissionStatus.Denied;
        }

        /// <summary>
        /// All three must hold, so a granted permission with the provider switched off still yields
        /// false, and the location getters then return null.
        /// </summary>
        private async Task<bool> CanGetDeviceLocation()
        {
            var hasPermission = await HasGrantedLocationPermission();
            var hasProviderEnabled = HasLocationProviderEnabled();
            var hasGeolocationAvailable = HasGeolocationAvailable();
            return hasPermission && hasProviderEnabled && hasGeolocationAvailable;
        }

        /// <summary>
        /// Translates the permissions plugin status into the app's own DevicePermissionStatus. An
        /// unsupported plugin or a failed check both give Unknown rather than an exception.
        /// </summary>
        public async Task<DevicePermissionStatus> GetLocationPermissionStatus()
        {
            if (!CrossPermissions.IsSupported) return DevicePermissionStatus.Unknown;

            PermissionStatus permissionStatus = PermissionStatus.Unknown;
            try
            {
                permissionStatus =
                    await CrossPermissions.Current.CheckPermissionStatusAsync<LocationPermission>();
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Exception occured at: {nameof(GetLocationPermissionStatus)}. Exception: {ex}");
                return DevicePermissionStatus.Unknown;
            }

            switch (permissionStatus)
            {
                case PermissionStatus.Denied:
                    return DevicePermissionStatus.Denied;

                case PermissionStatus.Disabled:
                    return DevicePermissionStatus.Disabled;

                case PermissionStatus.Granted:
                    return DevicePermissionStatus.Granted;

                case PermissionStatus.Restricted:
                    return DevicePermissionStatus.Restricted;

                case PermissionStatus.Unknown:
                    return DevicePermissionStatus.Unknown;
                default:
                    // Any plugin value without a case here throws, so a status the switch does not
                    // list surfaces as NotImplementedException at the caller.
                    throw new NotImplementedException($"{nameof(DevicePermissionStatus)} Does not implement type {permissionStatus}");
            }
        }

        // Be careful as this might fire a prompt
        public async Task RequestLocationPermission(int retryAttempts = 60)
        {
            try
            {
                // The rationale alert is awaited first, so the user dismisses the explanation
                // before the system prompt appears.
                if (await CrossPermissions.Current.ShouldShowRequestPermissionRationaleAsync(Permission
                    .Location))
                {
                    var alertConfig = new AlertConfig
                    {
                        OkText = AppResources.Okay,
                        Title = AppResources.LocationPermission,
                        Message = AppResources.ParkingRequestPermissionDescription,
                    };
                    await _userDialogService.AlertAsync(alertConfig);
                }

                // iOS uses the Xamarin.Essentials when-in-use request, dispatched to the main
                // thread; every other platform uses the permissions plugin. Errors from either are
                // logged and swallowed.
                if (_appPlatform.Platform == Domain.Models.Platform.iOS)
                {
                    await _mvxMainThreadAsyncDispatcher.ExecuteOnMainThreadAsync(async () =>
                    {
                        await Xamarin.Essentials.Permissions.RequestAsync<Xamarin.Essentials.Permissions.LocationWhenInUse>();
                    }, true);
                }
                else
                {
                    await CrossPermissions.Current.RequestPermissionAsync<LocationPermission>();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine($"Exception occured at: {nameof(RequestLocationPermission)}. Exception: {ex}");
            }
            finally
            {
                // Recorded even when the request threw or was declined, which feeds
                // HasAskedLocationPermission.
                _preferencesCache.Insert(Config.HasAskedLocationPermission, true);
            }
        }

        public async Task<Location> GetDeviceLastKnownLocationAsync()
        {
            if (!await CanGetDeviceLocation()) return null;
            // The last known position comes from the OS cache without a new fix, and may be stale
            // or absent.
            return LocationMapper(await Xamarin.Essentials.Geolocation.GetLastKnownLocationAsync());
        }

        public async Task<Location> GetCurrentDeviceLocation()
        {
            if (!await CanGetDeviceLocation()) return null;

            // Medium accuracy with a 30-second timeout bounds how long the fresh fix can take.
            var locationRequest = new GeolocationRequest
            {
                DesiredAccuracy = GeolocationAccuracy.Medium,
                Timeout = TimeSpan.FromSeconds(30)
            };

            return LocationMapper(await Xamarin.Essentials.Geolocation.GetLocationAsync(locationRequest));
        }

        /// <summary>
        /// Tries the cached last-known position first and falls back to a fresh fix only when that
        /// is null. Both return null when CanGetDeviceLocation fails, so the check runs twice on
        /// that path.
        /// </summary>
        public async Task<Location> GetDeviceLocation()
        {
            var deviceLocation = await GetDeviceLastKnownLocationAsync();
            if (deviceLocation != null) return deviceLocation;

            deviceLocation = await GetCurrentDeviceLocation();
            if (deviceLocation != null) return deviceLocation;

            return null;
        }

        /// <summary>
        /// Converts the Xamarin.Essentials location into the domain Location through the injected
        /// AutoMapper configuration.
        /// </summary>
        private Location LocationMapper(Xamarin.Essentials.Location location)
        {
            return _mapper.Map<Location>(location);
        }

        /// <summary>
        /// Only asks the user and returns their choice without acting on it; EnableLocationProvider
        /// does the acting.
        /// </summary>
        public async Task<bool> AskToEnableLocationProvider()
        {
            var confirmConfig = new ConfirmConfig
            {
                Title = AppResources.EnableLocation,
                Message = AppResources.EnableLocationDescription,
                OkText = AppResources.Sure,
                CancelText = AppResources.NoThanks2,
            };
            return await _userDialogService.ConfirmAsync(confirmConfig);
        }

        public async Task EnableLocationProvider()
        {
            var isSureEnableLocationProvider = await AskToEnableLocationProvider();
            // Declining the confirmation leaves the provider untouched; only a yes calls the
            // platform.
            if (!isSureEnableLocationProvider) return;

            _appPlatform.EnableLocationProvider();
        }

        public async Task<bool> AskToGrantPermission()
        {
            var confirmConfig = new ConfirmConfig
            {
                Title = AppResources.LocationPermission,
                Message = AppResources.ParkingRequestPermissionDescription,
                OkText = AppResources.Sure,
                CancelText = AppResources.NoThanks2,
            };
            return await _userDialogService.ConfirmAsync(confirmConfig);
        }

        public async Task GrantLocationPermission()
        {
            var isSureGrantPermission = await AskToGrantPermission();
            if (!isSureGrantPermission) return;

            // After the user agrees, an already granted permission ends here with no further
            // prompt. Otherwise the instructions alert is shown and awaited before the platform
            // call.
            var hasGrantedLocationPermission = await HasGrantedLocationPermission();
            if (hasGrantedLocationPermission) return;

            var alertConfig = new AlertConfig
            {
                Title = AppResources.LocationPermission,
                Message = AppResources.GrantLocationPermissionInstructions,
                OkText = AppResources.Okay
            };
            await _userDialogService.AlertAsync(alertConfig);

            _appPlatform.GrantLocationPermission();
        }

        /// <summary>
        /// The boolean comes straight from the GPS service's start request, as the stop method
        /// below does with its stop request.
        /// </summary>
        public bool StartListeningForLocationUpdates()
        {
            return _gpsService.StartUpdateRequests();
        }

        public bool StopListeningForLocationUpdates()
        {
            return _gpsService.StopUpdateRequests();
        }

        public async Task<Location> GetLocationFromAddress(string address)
        {
            // Null or empty input returns null without calling the geocoder.
            if (string.IsNullOrEmpty(address)) return null;

            var location = new Location();
            try
            {
                var result = await Geocoding.GetLocationsAsync(address);

                // Only the first geocoding match is used; no match gives null.
                var mostLikelyLocation = result?.FirstOrDefault();
                if (mostLikelyLocation == null) return null;

                var placemarks = await Geocoding.GetPlacemarksAsync(mostLikelyLocation.Latitude,
                    mostLikelyLocation.Longitude);
                var placemark = placemarks?.FirstOrDefault();
                
                // Only latitude and longitude are copied into the result.
                location = new Location
                {
                    Latitude = mostLikelyLocation.Latitude,
                    Longitude = mostLikelyLocation.Longitude,
                };
            }
            catch (Exception)
            {
                // Any geocoding failure, including a platform without geocoding support, turns
                // into a null result rather than an exception.
                location = null;
            }

            return location;
        }
    }
}
