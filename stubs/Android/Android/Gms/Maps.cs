// Stand-in for Google Play services maps: the map is a renderer that keeps its markers, camera position,
// settings and listeners, and draws nothing. A map view or map fragment hands its map to the callback at once.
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

namespace Android.Gms.Maps.Model
{
    public sealed partial class LatLng : Java.Lang.Object
    {
        public LatLng(double latitude, double longitude)
        {
            Latitude = Math.Max(-90, Math.Min(90, latitude));
            Longitude = longitude >= -180 && longitude < 180 ? longitude : ((longitude - 180) % 360 + 360) % 360 - 180;
        }

        public double Latitude { get; }
        public double Longitude { get; }

        public override bool Equals(object obj) => obj is LatLng other && other.Latitude == Latitude && other.Longitude == Longitude;
        public override int GetHashCode() => HashCode.Combine(Latitude, Longitude);
        public override string ToString() => $"lat/lng: ({Latitude.ToString(System.Globalization.CultureInfo.InvariantCulture)},{Longitude.ToString(System.Globalization.CultureInfo.InvariantCulture)})";
    }

    public sealed partial class LatLngBounds : Java.Lang.Object
    {
        public LatLngBounds(LatLng southwest, LatLng northeast) { Southwest = southwest; Northeast = northeast; }

        public LatLng Southwest { get; }
        public LatLng Northeast { get; }
        public LatLng Center => new LatLng((Southwest.Latitude + Northeast.Latitude) / 2, (Southwest.Longitude + Northeast.Longitude) / 2);

        /// <summary>
        /// This compares plain ranges, unlike the real bounds, which also handle a box that crosses
        /// the 180th meridian.
        /// </summary>
        public bool Contains(LatLng point)
            => point.Latitude >= Southwest.Latitude && point.Latitude <= Northeast.Latitude
               && point.Longitude >= Southwest.Longitude && point.Longitude <= Northeast.Longitude;

        public sealed partial class Builder : Java.Lang.Object
        {
            readonly List<LatLng> points = new List<LatLng>();

            public Builder Include(LatLng point) { points.Add(point); return this; }

            public LatLngBounds Build()
            {
                if (points.Count == 0)
                    throw new Java.Lang.RuntimeException("no included points");
                // This takes plain minimum and maximum longitudes, unlike the real builder, which
                // may choose a span that crosses the 180th meridian.
                return new LatLngBounds(new LatLng(points.Min(p => p.Latitude), points.Min(p => p.Longitude)),
                                        new LatLng(points.Max(p => p.Latitude), points.Max(p => p.Longitude)));
            }
        }
    }

    public sealed partial class CameraPosition : Java.Lang.Object
    {
        public CameraPosition(LatLng target, float zoom, float tilt, float bearing) { Target = target; Zoom = zoom; Tilt = tilt; Bearing = bearing; }

        public LatLng Target { get; }
        public float Zoom { get; }
        public float Tilt { get; }
        public float Bearing { get; }

        public static CameraPosition FromLatLngZoom(LatLng target, float zoom) => new CameraPosition(target, zoom, 0, 0);
    }

    /// <summary>A marker's icon: the bitmap or resource it is made from.</summary>
    public sealed partial class BitmapDescriptor : Java.Lang.Object
    {
        internal BitmapDescriptor(Bitmap bitmap, int resourceId, float hue) { Bitmap = bitmap; ResourceId = resourceId; Hue = hue; }

        internal Bitmap Bitmap { get; }
        internal int ResourceId { get; }
        internal float Hue { get; }
    }

    public sealed partial class BitmapDescriptorFactory : Java.Lang.Object
    {
        public const float HueRed = 0;
        public const float HueOrange = 30;
        public const float HueYellow = 60;
        public const float HueGreen = 120;
        public const float HueCyan = 180;
        public const float HueAzure = 210;
        public const float HueBlue = 240;
        public const float HueViolet = 270;
        public const float HueMagenta = 300;
        public const float HueRose = 330;

        public static BitmapDescriptor FromBitmap(Bitmap image) => new BitmapDescriptor(image, 0, HueRed);
        public static BitmapDescriptor FromResource(int resourceId) => new BitmapDescriptor(null, resourceId, HueRed);
        public static BitmapDescriptor DefaultMarker() => new BitmapDescriptor(null, 0, HueRed);
        public static BitmapDescriptor DefaultMarker(float hue) => new BitmapDescriptor(null, 0, hue);
    }

    public sealed partial class MarkerOptions : Java.Lang.Object
    {
        public LatLng Position { get; private set; }
        public string Title { get; private set; }
        public string Snippet { get; private set; }
        public BitmapDescriptor Icon { get; private set; }
        public bool IsDraggable { get; private set; }
        public bool IsVisible { get; private set; } = true;
        public float AnchorU { get; private set; } = 0.5f;
        public float AnchorV { get; private set; } = 1f;

        public MarkerOptions SetPosition(LatLng latlng) { Position = latlng; return this; }
        public MarkerOptions SetTitle(string title) { Title = title; return this; }
        public MarkerOptions SetSnippet(string snippet) { Snippet = snippet; return this; }
        public MarkerOptions SetIcon(BitmapDescriptor icon) { Icon = icon; return this; }
        public MarkerOptions Draggable(bool draggable) { IsDraggable = draggable; return this; }
        public MarkerOptions Visible(bool visible) { IsVisible = visible; return this; }
        public MarkerOptions Anchor(float u, float v) { AnchorU = u; AnchorV = v; return this; }
    }

    public sealed partial class Marker : Java.Lang.Object
    {
        readonly Android.Gms.Maps.GoogleMap map;

        internal Marker(Android.Gms.Maps.GoogleMap map, string id, MarkerOptions options)
        {
            this.map = map;
            Id = id;
            Position = options.Position;
            Title = options.Title;
            Snippet = options.Snippet;
            Icon = options.Icon;
            Draggable = options.IsDraggable;
            Visible = options.IsVisible;
        }

        public string Id { get; }
        public LatLng Position { get; set; }
        public string Title { get; set; }
        public string Snippet { get; set; }
        public bool Draggable { get; set; }
        public bool Visible { get; set; }
        public Java.Lang.Object Tag { get; set; }
        public bool IsInfoWindowShown { get; private set; }
        internal BitmapDescriptor Icon { get; private set; }

        public void SetIcon(BitmapDescriptor icon) { Icon = icon; }
        public void ShowInfoWindow() { IsInfoWindowShown = true; }
        public void HideInfoWindow() { IsInfoWindowShown = false; }
        public void Remove() => map.RemoveMarker(this);

        public override bool Equals(object obj) => obj is Marker other && other.Id == Id;
        public override int GetHashCode() => Id.GetHashCode();
    }
}

namespace Android.Gms.Maps
{
    using Android.Gms.Maps.Model;
    using View = Android.Views.View;

    public sealed partial class CameraUpdate : Java.Lang.Object
    {
        readonly Func<CameraPosition, CameraPosition> apply;

        internal CameraUpdate(Func<CameraPosition, CameraPosition> apply) { this.apply = apply; }

        internal CameraPosition Apply(CameraPosition current) => apply(current);
    }

    public sealed partial class CameraUpdateFactory : Java.Lang.Object
    {
        public static CameraUpdate NewLatLng(LatLng latLng) => new CameraUpdate(c => new CameraPosition(latLng, c.Zoom, c.Tilt, c.Bearing));
        public static CameraUpdate NewLatLngZoom(LatLng latLng, float zoom) => new CameraUpdate(c => new CameraPosition(latLng, zoom, c.Tilt, c.Bearing));
        public static CameraUpdate NewCameraPosition(CameraPosition cameraPosition) => new CameraUpdate(c => cameraPosition);
        /// <summary>
        /// The padding is ignored and the zoom is kept, unlike the real map, which changes the zoom
        /// to fit the bounds into the view.
        /// </summary>
        public static CameraUpdate NewLatLngBounds(LatLngBounds bounds, int padding) => new CameraUpdate(c => new CameraPosition(bounds.Center, c.Zoom, c.Tilt, c.Bearing));
        public static CameraUpdate ZoomTo(float zoom) => new CameraUpdate(c => new CameraPosition(c.Target, zoom, c.Tilt, c.Bearing));
        public static CameraUpdate ZoomIn() => new CameraUpdate(c => new CameraPosition(c.Target, c.Zoom + 1, c.Tilt, c.Bearing));
        public static CameraUpdate ZoomOut() => new CameraUpdate(c => new CameraPosition(c.Target, c.Zoom - 1, c.Tilt, c.Bearing));
    }

    public sealed partial class UiSettings : Java.Lang.Object
    {
        public bool ZoomControlsEnabled { get; set; }
        public bool CompassEnabled { get; set; } = true;
        public bool MyLocationButtonEnabled { get; set; } = true;
        public bool MapToolbarEnabled { get; set; } = true;
        public bool ZoomGesturesEnabled { get; set; } = true;
        public bool ScrollGesturesEnabled { get; set; } = true;
        public bool RotateGesturesEnabled { get; set; } = true;
        public bool TiltGesturesEnabled { get; set; } = true;

        public void SetAllGesturesEnabled(bool enabled) { ZoomGesturesEnabled = ScrollGesturesEnabled = RotateGesturesEnabled = TiltGesturesEnabled = enabled; }
    }

    /// <summary>The map: its markers, camera, settings and listeners; nothing is drawn.</summary>
    public sealed partial class GoogleMap : Java.Lang.Object
    {
        public const int MapTypeNone = 0;
        public const int MapTypeNormal = 1;
        public const int MapTypeSatellite = 2;
        public const int MapTypeTerrain = 3;
        public const int MapTypeHybrid = 4;

        readonly List<Marker> markers = new List<Marker>();
        int nextMarker;
        IOnMarkerClickListener markerClickListener;
        IOnInfoWindowClickListener infoWindowClickListener;
        IOnCameraIdleListener cameraIdleListener;
        IOnMapClickListener mapClickListener;

        internal GoogleMap() { }

        public CameraPosition CameraPosition { get; private set; } = new CameraPosition(new LatLng(0, 0), 2, 0, 0);
        public int MapType { get; set; } = MapTypeNormal;
        public bool MyLocationEnabled { get; set; }
        /// <summary>The device's fix while the my-location layer is on; null without one.</summary>
        public Android.Locations.Location MyLocation => MyLocationEnabled ? StandIn.Device.Location : null;
        public bool TrafficEnabled { get; set; }
        public UiSettings UiSettings { get; } = new UiSettings();
        /// <summary>The markers on the map (what a user would see).</summary>
        public IReadOnlyList<Marker> Markers => markers.ToList();

        public event EventHandler<MarkerClickEventArgs> MarkerClick;
        public event EventHandler<InfoWindowClickEventArgs> InfoWindowClick;
        public event EventHandler<MapClickEventArgs> MapClick;
        public event EventHandler CameraIdle;

        public Marker AddMarker(MarkerOptions options)
        {
            var marker = new Marker(this, "m" + nextMarker++, options);
            markers.Add(marker);
            return marker;
        }

        internal void RemoveMarker(Marker marker) => markers.Remove(marker);

        public void Clear() => markers.Clear();

        public void MoveCamera(CameraUpdate update)
        {
            CameraPosition = update.Apply(CameraPosition);
            OnCameraIdle();
        }

        /// <summary>
        /// The camera jumps at once here and fires camera idle straight away, unlike the real map,
        /// which animates first.
        /// </summary>
        public void AnimateCamera(CameraUpdate update) => MoveCamera(update);

        public void SetOnMarkerClickListener(IOnMarkerClickListener listener) { markerClickListener = listener; }
        public void SetOnInfoWindowClickListener(IOnInfoWindowClickListener listener) { infoWindowClickListener = listener; }
        public void SetOnCameraIdleListener(IOnCameraIdleListener listener) { cameraIdleListener = listener; }
        public void SetOnMapClickListener(IOnMapClickListener listener) { mapClickListener = listener; }

        void OnCameraIdle()
        {
            cameraIdleListener?.OnCameraIdle();
            CameraIdle?.Invoke(this, EventArgs.Empty);
        }

        public partial interface IOnMarkerClickListener
        {
            bool OnMarkerClick(Marker marker);
        }

        public partial interface IOnInfoWindowClickListener
        {
            void OnInfoWindowClick(Marker marker);
        }

        public partial interface IOnCameraIdleListener
        {
            void OnCameraIdle();
        }

        public partial interface IOnMapClickListener
        {
            void OnMapClick(LatLng point);
        }

        public partial class MarkerClickEventArgs : EventArgs
        {
            public MarkerClickEventArgs(bool handled, Marker marker) { Handled = handled; Marker = marker; }
            public bool Handled { get; set; }
            public Marker Marker { get; }
        }

        public partial class InfoWindowClickEventArgs : EventArgs
        {
            public InfoWindowClickEventArgs(Marker marker) { Marker = marker; }
            public Marker Marker { get; }
        }

        public partial class MapClickEventArgs : EventArgs
        {
            public MapClickEventArgs(LatLng point) { Point = point; }
            public LatLng Point { get; }
        }
    }

    public partial interface IOnMapReadyCallback
    {
        void OnMapReady(GoogleMap googleMap);
    }

    public static partial class MapsInitializer
    {
        public static int Initialize(Context context) => Android.Gms.Common.ConnectionResult.Success;
    }

    public partial class MapView : FrameLayout
    {
        readonly GoogleMap map = new GoogleMap();

        public MapView(Context context) : base(context) { }
        public MapView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        protected MapView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>
        /// The callback runs at once, on the caller's thread, unlike the real view, which calls it
        /// later on the main thread.
        /// </summary>
        public void GetMapAsync(IOnMapReadyCallback callback) => callback.OnMapReady(map);
        /// <summary>The map the view shows (what the device's screen prints).</summary>
        public GoogleMap Map => map;

        public void OnCreate(Bundle savedInstanceState) { }
        public void OnStart() { }
        public void OnResume() { }
        public void OnPause() { }
        public void OnStop() { }
        public void OnDestroy() { }
        public void OnLowMemory() { }
        public void OnSaveInstanceState(Bundle outState) { }
    }

    public partial class SupportMapFragment : Android.Support.V4.App.Fragment
    {
        MapView mapView;

        public SupportMapFragment() { }
        protected SupportMapFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public static SupportMapFragment NewInstance() => new SupportMapFragment();

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            => mapView ??= new MapView(inflater.Context);

        public void GetMapAsync(IOnMapReadyCallback callback) => (mapView ??= new MapView(Activity ?? Android.App.Application.Context)).GetMapAsync(callback);
    }
}
