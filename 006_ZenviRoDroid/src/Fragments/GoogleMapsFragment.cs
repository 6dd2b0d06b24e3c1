using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Views;
using Com.Google.Maps.Android.Clustering;
using ZenviRo.Droid.UI.MapsFragmentsHelper;
using System.Collections.Generic;
using System.Linq;

namespace ZenviRo.Droid.Fragments
{
    /// <summary>
    /// Map fragment backed by Google Maps. The pins are cluster items of one ClusterManager, drawn by
    /// ClusterRendererGoogle; each SetupMarkers call replaces them all. A tap on a pin's info window
    /// reports its marker.
    /// </summary>
    public class GoogleMapsFragment : MapFragmentBase, IOnMapReadyCallback, ClusterManager.IOnClusterItemInfoWindowClickListener
    {
        private MapView googleMapView;

        private GoogleMap GoogleMap { get; set; }

        private ClusterManager ClusterManager { get; set; }

        private GoogleMapsDrawableHelper DrawableHelper { get; set; }

        /// <summary>
        /// The device position as the map's my-location layer knows it; null until the map is ready
        /// and has a fix.
        /// </summary>
        public override LatLng MyLocation
        {
            get
            {
                var myLocation = GoogleMap?.MyLocation;
                return myLocation != null ? new LatLng(myLocation.Latitude, myLocation.Longitude) : null;
            }
        }

        public GoogleMapsFragment(bool openedAsTakeOrderWithoutVisit, bool fireEventOnBalloonItemClick = true) : base(openedAsTakeOrderWithoutVisit, fireEventOnBalloonItemClick)
        {
        }

        public GoogleMapsFragment(bool openedAsTakeOrderWithoutVisit, List<MapMarkerObject> markerObjects, bool fireEventOnBalloonItemClick = true) : base(openedAsTakeOrderWithoutVisit, markerObjects, fireEventOnBalloonItemClick)
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The helper must exist before the map is ready, because OnMapReady draws the pins with it.
            DrawableHelper = (GoogleMapsDrawableHelper)CustomerDrawableHelper.GetInstance(Activity, MapTypes.Google);

            View view = inflater.Inflate(Resource.Layout.GoogleMapsFragment, container, false);
            googleMapView = view.FindViewById<MapView>(Resource.Id.googleMapView);
            googleMapView.OnCreate(savedInstanceState);
            googleMapView.GetMapAsync(this);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            googleMapView?.OnResume();
        }

        public override void OnPause()
        {
            googleMapView?.OnPause();
            base.OnPause();
        }

        public override void OnDestroy()
        {
            googleMapView?.OnDestroy();
            base.OnDestroy();
        }

        public override void OnLowMemory()
        {
            base.OnLowMemory();
            googleMapView?.OnLowMemory();
        }

        public void OnMapReady(GoogleMap googleMap)
        {
            GoogleMap = googleMap;
            GoogleMap.MyLocationEnabled = UserLocationEnabled;
            GoogleMap.UiSettings.ZoomControlsEnabled = true;
            GoogleMap.UiSettings.MyLocationButtonEnabled = UserLocationEnabled;

            ClusterManager = new ClusterManager(Activity, GoogleMap);
            ClusterManager.Renderer = new ClusterRendererGoogle(Activity, GoogleMap, ClusterManager);
            // The cluster manager regroups the pins when the camera stops and handles the taps on
            // them and on their info windows.
            GoogleMap.SetOnCameraIdleListener(ClusterManager);
            GoogleMap.SetOnMarkerClickListener(ClusterManager);
            GoogleMap.SetOnInfoWindowClickListener(ClusterManager);
            ClusterManager.SetOnClusterItemInfoWindowClickListener(this);

            SetupMarkers();
        }

        public override void SetupMarkers()
        {
            // Before the map is ready nothing can be drawn; OnMapReady draws the pins kept until then.
            if (GoogleMap == null)
            {
                return;
            }

            // The old pins are removed first, so repeated calls never stack pins.
            ClusterManager.ClearItems();

            if (MarkerObjects == null || !MarkerObjects.Any() || Activity == null)
            {
                ClusterManager.Cluster();
                return;
            }

            // Memory-saving mode is on only when there are more markers than PERFORMANCE_LIMIT.
            DrawableHelper.ActivateMemorySavingMode(MarkerObjects.Count > PERFORMANCE_LIMIT);

            foreach (MapMarkerObject mapObject in MarkerObjects)
            {
                ClusterManager.AddItem(new ClusterItemGoogle(mapObject, IsVisitList, DrawableHelper));
            }
            ClusterManager.Cluster();

            SetZoomSpan();
        }

        /// <summary>
        /// Moves the camera so every pin, and the device position when it is known, is in view.
        /// </summary>
        private void SetZoomSpan()
        {
            var bounds = new LatLngBounds.Builder();
            foreach (MapMarkerObject mapObject in MarkerObjects)
            {
                bounds.Include(new LatLng(mapObject.Latitude, mapObject.Longtitude));
            }

            LatLng myLocation = MyLocation;
            if (myLocation != null)
            {
                bounds.Include(myLocation);
            }

            GoogleMap.MoveCamera(CameraUpdateFactory.NewLatLngBounds(bounds.Build(), (int)(40 * Resources.DisplayMetrics.Density)));
        }

        /// <summary>
        /// A tap on a pin's info window reports the pin's marker when the screen asked for it.
        /// </summary>
        public void OnClusterItemInfoWindowClick(Java.Lang.Object item)
        {
            if (FireEventOnBalloonItemClick && item is ClusterItemGoogle clusterItem)
            {
                OnMarkerClicked(clusterItem.MarkerObject);
            }
        }
    }
}
