// Stand-in of the Android host (Mono.Android): Android.Locations types for the app (005) and the ad SDK binding (003).
// The location manager keeps its listeners; a device stand-in gives fixes and switches providers through the test
// provider calls Android has for this (SetTestProviderLocation, SetTestProviderEnabled).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Android.Runtime;

namespace Android.Locations
{
	/// <summary>
	/// Listeners are kept in order as provider and listener pairs. The SetTestProvider calls reach
	/// them at once, on the caller's thread, rather than through a looper as on Android.
	/// </summary>
	public enum Availability
	{
		OutOfService = 0,
		TemporarilyUnavailable = 1,
		Available = 2,
	}

	public class Location : Java.Lang.Object
	{
		public Location (string provider)
		{
			Provider = provider;
		}

		protected Location (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public string Provider { get; set; }

		public double Latitude { get; set; }

		public double Longitude { get; set; }
	}

	public interface ILocationListener : IJavaObject
	{
		void OnLocationChanged (Location location);
		void OnProviderDisabled (string provider);
		void OnProviderEnabled (string provider);
		void OnStatusChanged (string provider, Availability status, Bundle extras);
	}

	public class LocationManager : Java.Lang.Object
	{
		public const string GpsProvider = "gps";
		public const string NetworkProvider = "network";
		public const string PassiveProvider = "passive";

		readonly Dictionary<string, bool> providers = new Dictionary<string, bool> { [GpsProvider] = true, [NetworkProvider] = true, [PassiveProvider] = true };
		readonly List<(string provider, ILocationListener listener)> listeners = new List<(string, ILocationListener)> ();

		internal LocationManager ()
		{
		}

		public IList<string> GetProviders (bool enabledOnly) => providers.Where (p => !enabledOnly || p.Value).Select (p => p.Key).ToList ();

		/// <summary>
		/// Unlike Android, minTime and minDistance are ignored and no location permission is
		/// checked.
		/// </summary>
		public void RequestLocationUpdates (string provider, long minTime, float minDistance, ILocationListener listener)
		{
			if (!providers.ContainsKey (provider ?? ""))
				throw new Java.Lang.IllegalArgumentException ("provider doesn't exist: " + provider);
			if (listener == null)
				throw new Java.Lang.IllegalArgumentException ("invalid null listener");
			listeners.Add ((provider, listener));
		}

		public void RemoveUpdates (ILocationListener listener)
		{
			if (listener == null)
				throw new Java.Lang.IllegalArgumentException ("invalid null listener");
			listeners.RemoveAll (l => l.listener == listener);
		}

		// A fix from the provider: its listeners, and the passive provider's, are told.
		public void SetTestProviderLocation (string provider, Location loc)
		{
			foreach (var entry in listeners.Where (l => l.provider == provider || l.provider == PassiveProvider).ToList ())
				entry.listener.OnLocationChanged (loc);
		}

		public void SetTestProviderEnabled (string provider, bool enabled)
		{
			providers [provider] = enabled;
			foreach (var entry in listeners.Where (l => l.provider == provider || l.provider == PassiveProvider).ToList ())
				if (enabled)
					entry.listener.OnProviderEnabled (provider);
				else
					entry.listener.OnProviderDisabled (provider);
		}
	}
}
