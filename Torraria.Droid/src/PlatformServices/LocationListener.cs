using Android.Locations;
using Android.Runtime;
using Java.Interop;
using Torraria.Domain.Contracts;
using Exception = System.Exception;

namespace Torraria.Droid.PlatformServices
{
    /// <summary>
    /// Only forwards provider on/off changes; location fixes and status changes are ignored.
    /// </summary>
    public class LocationListener : Java.Lang.Object, ILocationListener
    {
        private readonly IGpsCoreService _gpsCoreService;
        /// <summary>
        /// Initializes a new instance of the <see cref="LocationListener" /> class.
        /// </summary>
        public LocationListener(IGpsCoreService gpsCoreService)
        {
            _gpsCoreService = gpsCoreService;
        }

        /// <summary>
        /// Called when the location has changed.
        /// </summary>
        /// <param name="location">The new location, as a Location object.</param>
        public void OnLocationChanged(Location location)
        {
        }

        /// <summary>
        /// Called when the provider is disabled by the user.
        /// </summary>
        /// <param name="provider">The name of the location provider associated with this update.</param>
        public void OnProviderDisabled(string provider)
        {
            // Only the passive provider is forwarded to the core service; other providers are
            // dropped.
            if (provider != LocationManager.PassiveProvider)
            {
                return;
            }

            _gpsCoreService.OnProviderDisabled(provider);
        }

        /// <summary>
        /// Called when the provider is enabled by the user.
        /// </summary>
        /// <param name="provider">The name of the location provider associated with this update.</param>
        public void OnProviderEnabled(string provider)
        {
            // Matches the filter on the disabled callback so that enable and disable events stay
            // paired for the passive provider.
            if (provider != LocationManager.PassiveProvider)
            {
                return;
            }
            _gpsCoreService.OnProviderEnabled(provider);
        }

        /// <summary>
        /// Called when the provider status changes.
        /// This method is called when a provider is unable to fetch a location or if the provider has recently become available 
        /// after a period of unavailability.
        /// </summary>
        /// <param name="provider">The name of the location provider associated with this update.</param>
        /// <param name="status"></param>
        /// <param name="extras">
        /// An optional Bundle which will contain provider specific status variables. 
        /// A number of common key/value pairs for the extras Bundle are listed below. Providers that use any of 
        /// the keys on this list must provide the corresponding value as described below.
        /// <list type="bullet">
        /// <item><term><paramref name="!:satellites"/></term> 
        /// <description>the number of satellites used to derive the fix</description></item>
        /// </list>
        /// </param>
        public void OnStatusChanged(string provider, [GeneratedEnum] Availability status, Android.OS.Bundle extras)
        {
        }
    }
}
