// Stand-in of Google Play services Ads and Maps for the app (005). No ads: every ad request ends with "no fill".
// No map tiles: the map keeps its camera, markers and listeners, moves the camera when told and tells its camera
// listeners as Android does; a device stand-in taps the map or a marker with PerformMapClick / PerformMarkerClick
// (stand-in actions, the real map has no such calls).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Gms.Maps.Model;

namespace Android.Gms.Ads
{
	public abstract class AdListener : Java.Lang.Object
	{
		public virtual void OnAdFailedToLoad (int errorCode)
		{
		}

		public virtual void OnAdLeftApplication ()
		{
		}

		public virtual void OnAdLoaded ()
		{
		}
	}

	public sealed class AdRequest : Java.Lang.Object
	{
		public const int ErrorCodeNoFill = 3;

		AdRequest ()
		{
		}

		public sealed class Builder : Java.Lang.Object
		{
			public AdRequest Build () => new AdRequest ();
		}
	}

	public sealed class AdSize : Java.Lang.Object
	{
		public AdSize (int width, int height)
		{
			Width = width;
			Height = height;
		}

		public int Width { get; }

		public int Height { get; }
	}

	public sealed class AdView : ViewGroup
	{
		public AdView (Context context) : base (context)
		{
		}

		public AdSize AdSize { get; set; }

		public string AdUnitId { get; set; }

		public AdListener AdListener { get; set; }

		/// <summary>What the last request came to, for the device to show: no request is filled here.</summary>
		public string LoadState { get; private set; }

		public void LoadAd (AdRequest adRequest)
		{
			LoadState = "no fill";
			AdListener?.OnAdFailedToLoad (AdRequest.ErrorCodeNoFill);
		}
	}
}

namespace Android.Gms.Ads.DoubleClick
{
	public interface ICustomRenderedAd : IJavaObject
	{
	}

	public interface IOnCustomRenderedAdLoadedListener : IJavaObject
	{
		void OnCustomRenderedAdLoaded (ICustomRenderedAd ad);
	}

	public sealed class PublisherAdView : ViewGroup
	{
		public PublisherAdView (Context context) : base (context)
		{
		}

		public string AdUnitId { get; set; }

		public Android.Gms.Ads.AdListener AdListener { get; set; }

		public IOnCustomRenderedAdLoadedListener OnCustomRenderedAdLoadedListener { get; set; }
	}
}

namespace Android.Gms.Ads.Mediation
{
	public interface IMediationAdRequest : IJavaObject
	{
		Java.Util.Date Birthday { get; }
		int Gender { get; }
		Android.Locations.Location Location { get; }
	}
}

namespace Android.Gms.Ads.Mediation.CustomEvent
{
	public interface ICustomEventBannerListener : IJavaObject
	{
		void OnAdClicked ();
		void OnAdClosed ();
		void OnAdFailedToLoad (int errorCode);
		void OnAdLeftApplication ();
		void OnAdLoaded (View view);
		void OnAdOpened ();
	}

	public interface ICustomEventBanner : IJavaObject
	{
		void OnDestroy ();
		void OnPause ();
		void OnResume ();
		void RequestBannerAd (Context context, ICustomEventBannerListener listener, string serverParameter, Android.Gms.Ads.AdSize size, Android.Gms.Ads.Mediation.IMediationAdRequest mediationAdRequest, Bundle customEventExtras);
	}
}

namespace Android.Gms.Maps
{
	public interface IOnMapReadyCallback : IJavaObject
	{
		void OnMapReady (GoogleMap googleMap);
	}

	public sealed class GoogleMapOptions : Java.Lang.Object
	{
	}

	// The map is ready at once: there are no tiles to load. Like Google's, it holds the "Google" logo view,
	// tagged GoogleWatermark.
	public class MapView : FrameLayout
	{
		GoogleMap map;

		public MapView (Context context) : this (context, (IAttributeSet) null)
		{
		}

		public MapView (Context context, IAttributeSet attrs) : this (context, attrs, 0)
		{
		}

		public MapView (Context context, IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle)
		{
			AddView (new ImageView (context) { Tag = "GoogleWatermark" });
		}

		public MapView (Context context, GoogleMapOptions options) : this (context)
		{
		}

		protected MapView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The callback runs inside this call, before it returns, so code after GetMapAsync runs
		/// after OnMapReady here. Google's version posts the callback to the main thread to run
		/// later.
		/// </summary>
		public void GetMapAsync (IOnMapReadyCallback callback) => callback.OnMapReady (map ??= new GoogleMap (this));

		/// <summary>
		/// These lifecycle calls do nothing here, unlike Google's MapView, which needs them
		/// forwarded from the activity to load, pause and release the map.
		/// </summary>
		public void OnCreate (Bundle savedInstanceState)
		{
		}

		public void OnStart ()
		{
		}

		public void OnResume ()
		{
		}

		public void OnPause ()
		{
		}

		public void OnStop ()
		{
		}

		public void OnDestroy ()
		{
		}

		public void OnLowMemory ()
		{
		}
	}

	public sealed class CameraUpdate : Java.Lang.Object
	{
		internal CameraUpdate (Func<MapView, CameraPosition, CameraPosition> apply)
		{
			Apply = apply;
		}

		internal Func<MapView, CameraPosition, CameraPosition> Apply { get; }
	}

	public static class CameraUpdateFactory
	{
		public static CameraUpdate NewLatLngZoom (LatLng latLng, float zoom) => new CameraUpdate ((view, current) => new CameraPosition (latLng, zoom, 0, 0));

		// Fits the bounds into width x height pixels less the padding, in the map's Mercator projection.
		public static CameraUpdate NewLatLngBounds (LatLngBounds bounds, int width, int height, int padding) => new CameraUpdate ((view, current) => {
			double Y (double lat) => Math.Log (Math.Tan (Math.PI / 4 + lat * Math.PI / 360));
			var lngSpan = (bounds.Northeast.Longitude - bounds.Southwest.Longitude + 360) % 360;
			var latSpan = (Y (bounds.Northeast.Latitude) - Y (bounds.Southwest.Latitude)) * 180 / Math.PI;
			var fitWidth = Math.Max (1, width - 2 * padding);
			var fitHeight = Math.Max (1, height - 2 * padding);
			var zoomX = lngSpan > 0 ? Math.Log (fitWidth * 360 / (256 * lngSpan), 2) : 21;
			var zoomY = latSpan > 0 ? Math.Log (fitHeight * 360 / (256 * latSpan), 2) : 21;
			return new CameraPosition (bounds.Center, (float) Math.Max (2, Math.Min (21, Math.Min (zoomX, zoomY))), 0, 0);
		});
	}

	public sealed class UiSettings : Java.Lang.Object
	{
		internal UiSettings ()
		{
		}

		public bool MapToolbarEnabled { get; set; } = true;

		public bool MyLocationButtonEnabled { get; set; } = true;
	}

	public sealed class GoogleMap : Java.Lang.Object
	{
		readonly MapView view;
		readonly List<Marker> markers = new List<Marker> ();
		IOnCameraIdleListener cameraIdleListener;
		IOnCameraMoveStartedListener cameraMoveStartedListener;
		IOnMapClickListener mapClickListener;
		IOnMarkerClickListener markerClickListener;

		internal GoogleMap (MapView view)
		{
			this.view = view;
		}

		public CameraPosition CameraPosition { get; private set; } = new CameraPosition (new LatLng (0, 0), 2, 0, 0);

		public UiSettings UiSettings { get; } = new UiSettings ();

		/// <summary>
		/// Only stored here. Google's map throws a SecurityException when location permission is
		/// missing and shows the user's position; neither happens here.
		/// </summary>
		public bool MyLocationEnabled { get; set; }

		public Marker AddMarker (MarkerOptions options)
		{
			var marker = new Marker (this, options);
			markers.Add (marker);
			return marker;
		}

		internal void Remove (Marker marker) => markers.Remove (marker);

		public void MoveCamera (CameraUpdate update) => Move (update, OnCameraMoveStartedListener.ReasonDeveloperAnimation);

		/// <summary>
		/// The move is instant: the duration is ignored and OnFinish runs before this returns,
		/// never OnCancel. Google's version animates the camera and reports when it is done.
		/// </summary>
		public void AnimateCamera (CameraUpdate update, int durationMs, ICancelableCallback callback)
		{
			Move (update, OnCameraMoveStartedListener.ReasonDeveloperAnimation);
			callback?.OnFinish ();
		}

		void Move (CameraUpdate update, int reason)
		{
			cameraMoveStartedListener?.OnCameraMoveStarted (reason);
			CameraPosition = update.Apply (view, CameraPosition);
			cameraIdleListener?.OnCameraIdle ();
		}

		public void SetOnCameraIdleListener (IOnCameraIdleListener listener) => cameraIdleListener = listener;

		public void SetOnCameraMoveStartedListener (IOnCameraMoveStartedListener listener) => cameraMoveStartedListener = listener;

		public void SetOnMapClickListener (IOnMapClickListener listener) => mapClickListener = listener;

		public void SetOnMarkerClickListener (IOnMarkerClickListener listener) => markerClickListener = listener;

		// Stand-in device action: a tap on the map at that point.
		public void PerformMapClick (LatLng point) => mapClickListener?.OnMapClick (point);

		// Stand-in device action: a tap on a marker; without a listener that takes it, the camera centres on it.
		public bool PerformMarkerClick (Marker marker)
		{
			if (markerClickListener?.OnMarkerClick (marker) == true)
				return true;
			Move (CameraUpdateFactory.NewLatLngZoom (marker.Position, CameraPosition.Zoom), OnCameraMoveStartedListener.ReasonApiAnimation);
			return false;
		}

		// Stand-in device action: the user drags the map to that camera.
		public void PerformGesture (CameraPosition target) => Move (new CameraUpdate ((v, c) => target), OnCameraMoveStartedListener.ReasonGesture);

		// Stand-in device accessor: the markers on the map, to tap one.
		public IList<Marker> Markers => markers.ToList ();

		public interface ICancelableCallback : IJavaObject
		{
			void OnCancel ();
			void OnFinish ();
		}

		public interface IOnCameraIdleListener : IJavaObject
		{
			void OnCameraIdle ();
		}

		public interface IOnCameraMoveStartedListener : IJavaObject
		{
			void OnCameraMoveStarted (int reason);
		}

		public static class OnCameraMoveStartedListener
		{
			public const int ReasonGesture = 1;
			public const int ReasonApiAnimation = 2;
			public const int ReasonDeveloperAnimation = 3;
		}

		public interface IOnMapClickListener : IJavaObject
		{
			void OnMapClick (LatLng point);
		}

		public interface IOnMarkerClickListener : IJavaObject
		{
			bool OnMarkerClick (Marker marker);
		}
	}
}

namespace Android.Gms.Maps.Model
{
	public sealed class LatLng : Java.Lang.Object
	{
		/// <summary>
		/// Stored as given, unlike Google's LatLng, which clamps latitude to -90..90 and wraps
		/// longitude into -180..180. So a longitude of 190 and one of -170 compare unequal here.
		/// </summary>
		public LatLng (double latitude, double longitude)
		{
			Latitude = latitude;
			Longitude = longitude;
		}

		public double Latitude { get; }

		public double Longitude { get; }

		public override bool Equals (object obj) => obj is LatLng other && other.Latitude == Latitude && other.Longitude == Longitude;

		public override int GetHashCode () => HashCode.Combine (Latitude, Longitude);

		public override string ToString () => "lat/lng: (" + Latitude + "," + Longitude + ")";
	}

	public sealed class LatLngBounds : Java.Lang.Object
	{
		/// <summary>
		/// No check is made here, unlike Google's, which throws IllegalArgumentException when the
		/// northeast latitude is below the southwest one.
		/// </summary>
		public LatLngBounds (LatLng southwest, LatLng northeast)
		{
			Southwest = southwest;
			Northeast = northeast;
		}

		public LatLng Southwest { get; }

		public LatLng Northeast { get; }

		public LatLng Center => new LatLng ((Southwest.Latitude + Northeast.Latitude) / 2,
			Southwest.Longitude + ((Northeast.Longitude - Southwest.Longitude + 360) % 360) / 2);

		public sealed class Builder : Java.Lang.Object
		{
			double south = double.PositiveInfinity, north = double.NegativeInfinity, west = double.NaN, east = double.NaN;

			public Builder Include (LatLng point)
			{
				south = Math.Min (south, point.Latitude);
				north = Math.Max (north, point.Latitude);
				if (double.IsNaN (west)) {
					west = east = point.Longitude;
				} else if (point.Longitude < west || point.Longitude > east) {
					// Widen towards the nearer side, so the bounds may cross the 180th meridian.
					if ((west - point.Longitude + 360) % 360 < (point.Longitude - east + 360) % 360)
						west = point.Longitude;
					else
						east = point.Longitude;
				}
				return this;
			}

			public LatLngBounds Build ()
			{
				if (double.IsNaN (west))
					throw new Java.Lang.IllegalStateException ("no included points");
				return new LatLngBounds (new LatLng (south, west), new LatLng (north, east));
			}
		}
	}

	public sealed class CameraPosition : Java.Lang.Object
	{
		public CameraPosition (LatLng target, float zoom, float tilt, float bearing)
		{
			Target = target;
			Zoom = zoom;
			Tilt = tilt;
			Bearing = bearing;
		}

		public LatLng Target { get; }

		public float Zoom { get; }

		public float Tilt { get; }

		public float Bearing { get; }
	}

	public sealed class BitmapDescriptor : Java.Lang.Object
	{
		internal BitmapDescriptor (Bitmap bitmap)
		{
			Bitmap = bitmap;
		}

		internal Bitmap Bitmap { get; }
	}

	public static class BitmapDescriptorFactory
	{
		public static BitmapDescriptor FromBitmap (Bitmap image) => new BitmapDescriptor (image);
	}

	public sealed class MarkerOptions : Java.Lang.Object
	{
		public LatLng Position { get; private set; }

		public BitmapDescriptor Icon { get; private set; }

		public MarkerOptions SetPosition (LatLng latlng)
		{
			Position = latlng;
			return this;
		}

		public MarkerOptions SetIcon (BitmapDescriptor iconDescriptor)
		{
			Icon = iconDescriptor;
			return this;
		}
	}

	public sealed class Marker : Java.Lang.Object
	{
		readonly Android.Gms.Maps.GoogleMap map;

		internal Marker (Android.Gms.Maps.GoogleMap map, MarkerOptions options)
		{
			this.map = map;
			Position = options.Position;
			Icon = options.Icon;
		}

		public LatLng Position { get; set; }

		public float ZIndex { get; set; }

		internal BitmapDescriptor Icon { get; private set; }

		public void SetIcon (BitmapDescriptor iconDescriptor) => Icon = iconDescriptor;

		public void Remove () => map.Remove (this);
	}
}
