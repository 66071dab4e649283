/*
 * A Google MapView that shows parking spots as clustered price markers. It forwards map taps, user
 * camera moves and cluster taps to a core service resolved from the MvvmCross IoC container.
 * Nothing touches the map until OnMapReady stores the GoogleMap, so setters called earlier mostly
 * just store values; Initialize then applies the stored marker list and location flag. The list
 * last handed to the cluster manager is kept, so it can be removed as a whole when replaced and
 * searched by position when a spot is selected or deselected. Marker icons come from
 * ParkingMarkerIconView, keyed by price and selection state.
 */
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Runtime;
using Android.Util;
using Com.Google.Maps.Android.Clustering;
using Com.Google.Maps.Android.Clustering.Algo;
using Torraria.Core.Extensions;
using Torraria.Domain.Contracts.Parking;
using Torraria.Domain.Models;
using Torraria.Domain.Models.Parking;
using Torraria.Droid.Helpers;
using Torraria.Droid.Views.Parking.Cluster;
using Torraria.Settings;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Platforms.Android.Views;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Torraria.Droid.Extensions;

namespace Torraria.Droid.Views
{
    /// <summary>
    /// The view registers itself in Initialize as the map's click, camera idle and camera
    /// move-started listener, and as the cluster manager's cluster and cluster item click listener.
    /// </summary>
    public class ParkingMapView : MapView, IOnMapReadyCallback,
        ClusterManager.IOnClusterItemClickListener, ClusterManager.IOnClusterClickListener,
        GoogleMap.IOnMapClickListener, GoogleMap.IOnCameraIdleListener, GoogleMap.IOnCameraMoveStartedListener, ClusterManager.IOnClusterItemInfoWindowClickListener
    {
        #region fields

        /// <summary>
        /// The list instance currently added to the cluster manager; AddMarkers compares it by
        /// reference with ClusterMarkers to skip re-adding the same list.
        /// </summary>
        List<ClusterItem> _addedClusterMarkers;
        List<ClusterItem> _clusterMarkers;
        ClusterManager _clusterManager;
        ClusterRenderer _clusterRenderer;
        GridBasedAlgorithm _clusterAlgorithm;

        private bool _myLocationEnabled = false;
        private ParkingCameraUpdate _cameraUpdate;
        /// <summary>
        /// Set on every camera move start and true only for gesture moves; OnCameraIdle reads it to
        /// decide whether to report the new camera position.
        /// </summary>
        bool _userMovedMapCameraPosition;
        private bool _isAppBackgrounded;
        private ParkingSpot _selectedParkingSpot;

        // services
        IParkingMapViewCoreService _parkingMapViewCoreService;

        #endregion

        #region props

        public GoogleMap GoogleMap { get; private set; }
        /// <summary>
        /// Guard used by almost every method here, because GoogleMap stays null until OnMapReady
        /// runs.
        /// </summary>
        private bool _googleMapReady => GoogleMap != null;
        public List<ClusterItem> ClusterMarkers
        {
            get
            {
                return _clusterMarkers;
            }
            set
            {
                // This is a reference comparison, so assigning the same list instance again after
                // changing its contents does not refresh the markers.
                if (value == ClusterMarkers)
                    return;

                _clusterMarkers = value;
                // Before the map is ready AddMarkers returns at once; Initialize calls it again
                // later, so the stored list is still shown.
                AddMarkers();
            }
        }
        public bool MyLocationEnabled
        {
            get
            {
                return _myLocationEnabled;
            }
            set
            {
                _myLocationEnabled = value;
                // Before the map is ready this only stores the flag; Initialize applies it later
                // through SetMyLocationEnabled.
                SetMyLocationEnabled();
            }
        }
        public ParkingCameraUpdate CameraUpdate
        {
            get
            {
                return _cameraUpdate;
            }
            set
            {
                _cameraUpdate = value;

                // move camera to new position
                if (value != null)
                    SetCameraPosition(value.Latitude, value.Longitude, value.ZoomLevel, value.Animate);
            }
        }
        /// <summary>
        /// Executed with the new IsAppBackgrounded value, so true is passed when the app goes to
        /// the background.
        /// </summary>
        public IMvxCommand<bool> StartOrStopListeningForGpsUpdatesCommand { get; set; }
        public bool IsAppBackgrounded
        {
            get
            {
                return _isAppBackgrounded;
            }
            set
            {
                // Before the map is ready the value is discarded entirely: it is not stored and
                // the command is not run.
                if (!_googleMapReady)
                    return;

                _isAppBackgrounded = value;
                if (StartOrStopListeningForGpsUpdatesCommand != null)
                    StartOrStopListeningForGpsUpdatesCommand.Execute(value);
            }
        }
        public ParkingSpot SelectedParkingSpot
        {
            get
            {
                return _selectedParkingSpot;
            }
            set
            {
                _selectedParkingSpot = value;
                // Only the new spot is switched to its selected icon; the previously selected
                // marker keeps its selected look until DeselectAllMarkers runs. A null value
                // changes no marker.
                UpdateMarker(value, true);
            }
        }
        /// <summary>
        /// Invoked on every map tap and on every camera idle, including idles after programmatic
        /// moves.
        /// </summary>
        public Action OnMapClicked { get; set; }

        // style
        private float _marginMidHugeInDp => 48;

        #endregion

        #region public method
        public ParkingMapView(Context context) : base(context)
        {
        }
        public ParkingMapView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
        public ParkingMapView(Context context, GoogleMapOptions options) : base(context, options)
        {
        }
        public ParkingMapView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
        }
        protected ParkingMapView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }


        // IOnMapReadyCallback
        public void OnMapReady(GoogleMap googleMap)
        {
            // save google map
            GoogleMap = googleMap;
            // The service is resolved before Initialize registers the listeners, so it is already
            // set when their callbacks start to arrive.
            ResolveServices();
            Initialize();
        }

        void ResolveServices()
        {
            _parkingMapViewCoreService = Mvx.IoCProvider.Resolve<IParkingMapViewCoreService>();
        }

        /// <summary>
        /// Sets google map view
        /// </summary>
        private void Initialize()
        {
            if (!_googleMapReady)
                return;

            // Starts on the configured default position and zoom without animation; a CameraUpdate
            // set before the map was ready is not reapplied.
            SetCameraPosition(Config.ParkingNetherlandsLatitude, Config.ParkingNetherlandsLongitude, Config.ParkingDefaultZoomLevel);

            // initialize custom cluster manager
            _clusterManager = new ClusterManager(Context, GoogleMap);

            // cluster renderer
            _clusterRenderer = new ClusterRenderer(Context, GoogleMap, _clusterManager);

            // cluster algorithm
            _clusterAlgorithm = new GridBasedAlgorithm();
            _clusterManager.Algorithm = _clusterAlgorithm;

            // on marker click
            GoogleMap.SetOnMarkerClickListener(_clusterManager);
            // Marker taps go to the cluster manager, which dispatches them to OnClusterItemClick
            // or OnClusterClick below.
            GoogleMap.SetOnMapClickListener(this);
            GoogleMap.SetOnCameraIdleListener(this);
            GoogleMap.SetOnCameraMoveStartedListener(this);
            _clusterManager.Renderer = _clusterRenderer;
            _clusterManager.SetOnClusterItemClickListener(this);
            _clusterManager.SetOnClusterClickListener(this);

            // Shows any markers that were assigned before the map was ready.
            AddMarkers();
            SetMyLocationEnabled();

            GoogleMap.UiSettings.MapToolbarEnabled = false;
        }

        private void AddMarkers()
        {
            if (!_googleMapReady)
                return;

            if (_addedClusterMarkers == null)
                _addedClusterMarkers = new List<ClusterItem>();

            // Assigning through the property re-enters AddMarkers, which adds the new empty list;
            // back here the reference check below then returns.
            if (ClusterMarkers == null)
                ClusterMarkers = new List<ClusterItem>();

            if (_addedClusterMarkers == ClusterMarkers)
                return;

            // Removes the items of the previous list before the new list is added.
            RemoveAllMarkersAndClusters();

            // add new markers
            _clusterManager?.AddItems(ClusterMarkers);

            // save as added markers
            _addedClusterMarkers = ClusterMarkers;

            // Recomputes the clusters so that the added items become visible.
            _clusterManager?.Cluster();
        }

        public void RemoveAllMarkersAndClusters()
        {
            if (!_googleMapReady)
                return;

            // remove added markers
            if (_addedClusterMarkers.IsNullOrEmpty())
                return;

            foreach (var clusterItem in _addedClusterMarkers)
                _clusterManager?.RemoveItem(clusterItem);

            // AddMarkers stores the caller's list instance itself, so this Clear also empties the
            // list that was assigned to ClusterMarkers.
            _addedClusterMarkers?.Clear();
            _clusterManager?.Cluster();
        }

        public void SetMyLocationEnabled()
        {
            if (!_googleMapReady)
                return;

            GoogleMap.MyLocationEnabled = MyLocationEnabled;
            // The built-in location button stays hidden, whatever MyLocationEnabled is set to.
            GoogleMap.UiSettings.MyLocationButtonEnabled = false;
        }

        // GoogleMap.IOnMapClickListener
        public void OnMapClick(LatLng point)
        {
            OnMapClicked?.Invoke();

            var location = new Location
            {
                Latitude = point.Latitude,
                Longitude = point.Longitude
            };
            // Any tap on the map outside a marker is reported as a parking spot selection at the
            // tapped coordinates.
            _parkingMapViewCoreService?.OnMapParkingSpotSelected(location);
        }

        void SetCameraPosition(double latitude, double longitude, int zoomLevel, bool animate = false)
        {
            var positionLatLng = new LatLng(latitude, longitude);
            SetCameraPosition(positionLatLng, zoomLevel, animate);
        }

        /// <summary>
        /// Move camera to position
        /// </summary>
        /// <param name="position">position</param>
        /// <param name="zoomLevel">zoom level</param>
        void SetCameraPosition(LatLng position, int zoomLevel, bool animate = false)
        {
            if (!_googleMapReady)
                return;

            if (position == null)
                return;

            // create camera update
            var cameraUpdate = CameraUpdateFactory.NewLatLngZoom(position, zoomLevel);
            MoveCameraToPosition(cameraUpdate, animate);
        }

        /// <summary>
        /// Move camera to specific markers position
        /// </summary>
        /// <param name="cameraUpdate">camera update</param>
        /// <param name="animate">animate</param>
        /// <param name="animationSpeedInMs">animation speed in ms</param>
        private void MoveCameraToPosition(CameraUpdate cameraUpdate, bool animate = false, int animationSpeedInMs = 0)
        {
            // Zero means the default of 250 ms; the duration is only used when animating.
            if (animationSpeedInMs == 0)
                animationSpeedInMs = 250;

            // No map-ready check here; SetCameraPosition checks first, and OnClusterClick can only
            // fire once the map exists.
            if (animate)
                GoogleMap.AnimateCamera(cameraUpdate, animationSpeedInMs, null);
            else
                GoogleMap.MoveCamera(cameraUpdate);
        }

        /// <summary>
        /// Gets the first marker that matches the given position
        /// </summary>
        /// <param name="position">position</param>
        private Marker GetMarker(LatLng position)
        {
            if (!_googleMapReady)
                return null;

            if (position == null)
            {
                return null;
            }

            // Uses exact LatLng equality, so the position must match the marker's position
            // exactly; returns null when no such marker exists.
            return _clusterManager
                ?.MarkerCollection
                ?.Markers
                ?.FirstOrDefault(m => m.Position.Equals(position));
        }

        /// <summary>
        /// Gets the first cluster item that matches the given position
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        private ClusterItem GetClusterItem(LatLng position)
        {
            // When several items share a position, the first one in the list is returned.
            return _addedClusterMarkers
                ?.FirstOrDefault(ci => ci.Position.Equals(position));
        }

        /// <summary>
        /// Update the marker icon of a parking spot, for example selecting / deselecting it
        /// </summary>
        /// <param name="parkingSpot">parking spot</param>
        /// <param name="isSelected">is selected</param>
        private void UpdateMarker(ParkingSpot parkingSpot, bool isSelected)
        {
            if (!_googleMapReady)
                return;

            if (parkingSpot == null)
                return;

            // parse position
            double.TryParse(parkingSpot.Latitude, NumberStyles.Any, CultureInfo.InvariantCulture, out var latParkingSpot);
            double.TryParse(parkingSpot.Longitude, NumberStyles.Any, CultureInfo.InvariantCulture, out var lngParkingSpot);
            var position = new LatLng(latParkingSpot, lngParkingSpot);
            // A selected marker is drawn above unselected ones, which use z-index 0.
            var zIndex = isSelected ? 2 : 0;

            // icon
            var icon = ParkingMarkerIconView.GetOrCreateIconAsBitMapDesciptor(parkingSpot.DisplayPrice, isSelected);

            // set new icon
            var clusterItem = GetClusterItem(position);
            if (clusterItem == null)
                return;

            // The item's state is updated even when no individual marker is found below, and
            // DeselectAllMarkers relies on IsSelected to find it later.
            clusterItem.Icon = icon;
            clusterItem.IsSelected = isSelected;

            // set new icon
            var marker = GetMarker(position);
            if (marker == null)
                return;

            marker.Position = position;
            marker.SetIcon(icon);
            marker.ZIndex = zIndex;
        }


        #endregion

        #region GoogleMap.IOnCameraIdleListener

        public void OnCameraIdle()
        {
            // Passing the idle event on lets the cluster manager re-cluster for the new camera.
            _clusterManager.OnCameraIdle();

            // hide ad banner
            OnMapClicked?.Invoke();

            // Only moves started by a gesture are reported; programmatic and animated moves stop
            // here.
            if (!_userMovedMapCameraPosition)
                return;

            var target = GoogleMap.CameraPosition.Target;
            var location = new Location
            {
                Latitude = (double)target.Latitude,
                Longitude = (double)target.Longitude
            };
            // The flag passed here is always true, because of the check above.
            _parkingMapViewCoreService?.OnMapCameraChanged(_userMovedMapCameraPosition, location, GoogleMap.CameraPosition.Zoom);
        }

        #endregion

        #region GoogleMap.ICameraMoveStartedListener Implementation

        public void OnCameraMoveStarted(int reason)
        {
            // Only ReasonGesture maps to true; API and developer animations, and any other reason,
            // map to false.
            _userMovedMapCameraPosition = reason switch
            {
                GoogleMap.OnCameraMoveStartedListener.ReasonGesture => true,
                GoogleMap.OnCameraMoveStartedListener.ReasonApiAnimation => false,
                GoogleMap.OnCameraMoveStartedListener.ReasonDeveloperAnimation => false,
                _ => false
            };
        }

        #endregion

        #region ClusterManager.OnClusterClickListener Implementation
        public bool OnClusterItemClick(Java.Lang.Object p0)
        {
            // The cast holds because AddMarkers only ever adds ClusterItem lists to the cluster
            // manager.
            var clusterItem = (ClusterItem)p0; // the one parking spot
            var location = new Location
            {
                Latitude = clusterItem.Position.Latitude,
                Longitude = clusterItem.Position.Longitude
            };
            _parkingMapViewCoreService?.OnMapParkingSpotSelected(location);

            // return false = show info windows for item as well
            return false;
        }

        public bool OnClusterClick(ICluster p0)
        {
            var builder = new LatLngBounds.Builder();
            // Builds bounds that enclose the positions of every item in the tapped cluster.
            foreach (IClusterItem item in p0!.Items)
            {
                builder = builder.Include(item.Position);
            }

            var bounds = builder.Build();
            // Fits those bounds into the view's current pixel size, with a 48 dp margin converted
            // by ToScreenDensity, without animation.
            MoveCameraToPosition(CameraUpdateFactory.NewLatLngBounds(bounds, this.Width, this.Height, (int)_marginMidHugeInDp.ToScreenDensity()), false);

            // Reports the cluster's own position, not the bounds center. Unlike the other calls,
            // this one has no null-conditional on the service.
            _parkingMapViewCoreService.OnMapClusterSelected(new Location { Latitude = p0.Position.Latitude, Longitude = p0.Position.Longitude });

            // avoid default behavior
            return true;
        }
        #endregion

        #region ClusterManager.OnClusterInfoWindowClickListener Implementation
        public void OnClusterItemInfoWindowClick(Java.Lang.Object p0)
        {
        }
        #endregion

        #region deselect markers

        /// <summary>
        /// Deselects all markers
        /// </summary>
        public void DeselectAllMarkers()
        {
            // Unlike UpdateMarker there is no map-ready check; before the map is ready GetMarker
            // returns null, so only the item state is reset.
            if (_addedClusterMarkers.IsNullOrEmpty())
                return;

            // deselect all markers
            for (int i = 0; i < _addedClusterMarkers.Count(); i++)
            {
                var clusterItem = _addedClusterMarkers[i];
                // Only items flagged by UpdateMarker are touched; the rest keep their icon.
                if (!clusterItem.IsSelected)
                    continue;

                // icon
                var icon = ParkingMarkerIconView.GetOrCreateIconAsBitMapDesciptor(clusterItem.Price, false);
                clusterItem.Icon = icon;
                clusterItem.IsSelected = false;

                // set new icon
                var marker = GetMarker(new LatLng(clusterItem.Position.Latitude, clusterItem.Position.Longitude));
                if (marker == null)
                    continue;

                marker.SetIcon(icon);
                // Back to the z-index 0 used for unselected markers in UpdateMarker; the marker
                // position is left as it is.
                marker.ZIndex = 0;
            }
        }

        #endregion
    }
}
