// Stand-in of the Google Maps Android utility library (marker clustering) for the app (005). Items are not grouped:
// Cluster() puts one marker per item on the map, through the renderer's OnBeforeClusterItemRendered, and a tap
// on such a marker reaches the item click listener.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Runtime;
using Com.Google.Maps.Android.Clustering.Algo;
using Com.Google.Maps.Android.Clustering.View;
using Com.Google.Maps.Android.Collections;

namespace Com.Google.Maps.Android.Clustering
{
	public interface IClusterItem : IJavaObject
	{
		LatLng Position { get; }
		string Snippet { get; }
		string Title { get; }
	}

	public interface ICluster : IJavaObject
	{
		ICollection Items { get; }
		LatLng Position { get; }
		int Size { get; }
	}

	public class ClusterManager : Java.Lang.Object, GoogleMap.IOnCameraIdleListener, GoogleMap.IOnMarkerClickListener
	{
		readonly GoogleMap map;
		readonly List<Java.Lang.Object> items = new List<Java.Lang.Object> ();
		readonly Dictionary<Marker, Java.Lang.Object> itemOfMarker = new Dictionary<Marker, Java.Lang.Object> ();
		IOnClusterClickListener clusterClickListener;
		IOnClusterItemClickListener clusterItemClickListener;

		public ClusterManager (Context context, GoogleMap map)
		{
			this.map = map;
			// The library's constructor also makes a default algorithm and a
			// DefaultClusterRenderer; here Algorithm and Renderer stay null until set, and with no
			// Renderer Cluster() adds plain markers.
			MarkerCollection = new MarkerManager.Collection ();
		}

		public MarkerManager.Collection MarkerCollection { get; }

		public GridBasedAlgorithm Algorithm { get; set; }

		public DefaultClusterRenderer Renderer { get; set; }

		public void AddItems (ICollection items)
		{
			foreach (Java.Lang.Object item in items)
				this.items.Add (item);
		}

		public void RemoveItem (Java.Lang.Object item) => items.Remove (item);

		public void Cluster ()
		{
			foreach (var marker in itemOfMarker.Keys)
				marker.Remove ();
			itemOfMarker.Clear ();
			foreach (var item in items) {
				var options = new MarkerOptions ().SetPosition (((IClusterItem) item).Position);
				Renderer?.BeforeItemRendered (item, options);
				itemOfMarker [map.AddMarker (options)] = item;
			}
			MarkerCollection.Markers = itemOfMarker.Keys.ToList ();
		}

		/// <summary>
		/// Empty in this stub: the library re-clusters here when the zoom has changed, while here
		/// markers change only when Cluster() is called.
		/// </summary>
		public void OnCameraIdle ()
		{
		}

		public bool OnMarkerClick (Marker marker)
		{
			return itemOfMarker.TryGetValue (marker, out var item) && clusterItemClickListener?.OnClusterItemClick (item) == true;
		}

		public void SetOnClusterClickListener (IOnClusterClickListener listener) => clusterClickListener = listener;

		public void SetOnClusterItemClickListener (IOnClusterItemClickListener listener) => clusterItemClickListener = listener;

		public interface IOnClusterClickListener : IJavaObject
		{
			bool OnClusterClick (ICluster cluster);
		}

		public interface IOnClusterItemClickListener : IJavaObject
		{
			bool OnClusterItemClick (Java.Lang.Object item);
		}

		public interface IOnClusterItemInfoWindowClickListener : IJavaObject
		{
			void OnClusterItemInfoWindowClick (Java.Lang.Object item);
		}
	}
}

namespace Com.Google.Maps.Android.Clustering.Algo
{
	public class GridBasedAlgorithm : Java.Lang.Object
	{
	}
}

namespace Com.Google.Maps.Android.Clustering.View
{
	public class DefaultClusterRenderer : Java.Lang.Object
	{
		public DefaultClusterRenderer (Context context, GoogleMap map, ClusterManager clusterManager)
		{
		}

		internal void BeforeItemRendered (Java.Lang.Object item, MarkerOptions markerOptions) => OnBeforeClusterItemRendered (item, markerOptions);

		protected virtual void OnBeforeClusterItemRendered (Java.Lang.Object item, MarkerOptions markerOptions)
		{
		}

		protected virtual void OnBeforeClusterRendered (ICluster cluster, MarkerOptions markerOptions)
		{
		}
	}
}

namespace Com.Google.Maps.Android.Collections
{
	public class MarkerManager : Java.Lang.Object
	{
		public class Collection : Java.Lang.Object
		{
			public ICollection<Marker> Markers { get; internal set; } = new List<Marker> ();
		}
	}
}
