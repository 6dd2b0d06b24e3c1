// Stand-in for the Google Maps Android utility library (marker clustering): the cluster manager keeps its
// items; on Cluster() its renderer puts one marker per item on the map (each item is a cluster of its own,
// as no screen projection is there to group them), asking OnBeforeClusterItemRendered for its options.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;

namespace Com.Google.Maps.Android.Clustering
{
    using Com.Google.Maps.Android.Clustering.View;

    public partial interface IClusterItem
    {
        LatLng Position { get; }
        string Title { get; }
        string Snippet { get; }
    }

    public partial interface ICluster
    {
        LatLng Position { get; }
        ICollection Items { get; }
        int Size { get; }
    }

    public partial class ClusterManager : Java.Lang.Object, GoogleMap.IOnCameraIdleListener, GoogleMap.IOnMarkerClickListener, GoogleMap.IOnInfoWindowClickListener
    {
        readonly List<Java.Lang.Object> items = new List<Java.Lang.Object>();
        readonly GoogleMap map;
        IClusterRenderer renderer;
        IOnClusterItemInfoWindowClickListener clusterItemInfoWindowClickListener;

        public ClusterManager(Context context, GoogleMap map)
        {
            this.map = map;
            renderer = new DefaultClusterRenderer(context, map, this);
        }

        public IClusterRenderer Renderer
        {
            get => renderer;
            set => SetRenderer(value);
        }

        public void SetRenderer(IClusterRenderer view)
        {
            renderer?.OnRemove();
            renderer = view;
            renderer?.OnAdd();
            Cluster();
        }

        public void AddItem(Java.Lang.Object item) => items.Add(item);
        public void AddItems(ICollection items) => this.items.AddRange(items.Cast<Java.Lang.Object>());
        public void RemoveItem(Java.Lang.Object item) => items.Remove(item);
        public void ClearItems() => items.Clear();

        /// <summary>Renders the items: each is a cluster of its own.</summary>
        public void Cluster() => renderer?.OnClustersChanged(items.Select(i => (Java.Lang.Object)new StaticCluster(i)).ToList());

        public void OnCameraIdle() => Cluster();

        /// <summary>
        /// Always false here, so no cluster or item click listener is ever called; the library
        /// passes the tap on to them.
        /// </summary>
        public bool OnMarkerClick(Marker marker) => false;

        public void SetOnClusterItemInfoWindowClickListener(IOnClusterItemInfoWindowClickListener listener) { clusterItemInfoWindowClickListener = listener; }

        /// <summary>A tap on the info window of an item's marker goes to the item listener.</summary>
        public void OnInfoWindowClick(Marker marker)
        {
            Java.Lang.Object item = (renderer as DefaultClusterRenderer)?.GetClusterItem(marker);
            if (item != null)
                clusterItemInfoWindowClickListener?.OnClusterItemInfoWindowClick(item);
        }

        public partial interface IOnClusterItemInfoWindowClickListener
        {
            void OnClusterItemInfoWindowClick(Java.Lang.Object item);
        }

        sealed class StaticCluster : Java.Lang.Object, ICluster
        {
            readonly Java.Lang.Object item;

            internal StaticCluster(Java.Lang.Object item) { this.item = item; }

            public LatLng Position => ((IClusterItem)item).Position;
            public ICollection Items => new[] { item };
            public int Size => 1;
        }
    }
}

namespace Com.Google.Maps.Android.Clustering.View
{
    public partial interface IClusterRenderer
    {
        void OnClustersChanged(ICollection clusters);
        void OnAdd();
        void OnRemove();
    }

    public partial class DefaultClusterRenderer : Java.Lang.Object, IClusterRenderer
    {
        readonly GoogleMap map;
        readonly Dictionary<Marker, Java.Lang.Object> rendered = new Dictionary<Marker, Java.Lang.Object>();

        public DefaultClusterRenderer(Context context, GoogleMap map, ClusterManager clusterManager) { this.map = map; }

        public int MinClusterSize { get; set; } = 4;

        public void OnAdd() { }

        public void OnRemove()
        {
            foreach (Marker marker in rendered.Keys.ToList())
                marker.Remove();
            rendered.Clear();
        }

        public void OnClustersChanged(ICollection clusters)
        {
            // All markers are dropped and added again at once; the library's renderer reuses
            // markers and animates the change.
            OnRemove();
            foreach (ICluster cluster in clusters)
            {
                if (ShouldRenderAsCluster(cluster))
                {
                    var options = new MarkerOptions().SetPosition(cluster.Position);
                    OnBeforeClusterRendered(cluster, options);
                    Marker marker = map.AddMarker(options);
                    rendered[marker] = (Java.Lang.Object)cluster;
                    OnClusterRendered(cluster, marker);
                    continue;
                }
                foreach (Java.Lang.Object item in cluster.Items)
                {
                    var clusterItem = (IClusterItem)item;
                    var options = new MarkerOptions().SetPosition(clusterItem.Position).SetTitle(clusterItem.Title).SetSnippet(clusterItem.Snippet);
                    OnBeforeClusterItemRendered(item, options);
                    Marker marker = map.AddMarker(options);
                    rendered[marker] = item;
                    OnClusterItemRendered(item, marker);
                }
            }
        }

        public Java.Lang.Object GetClusterItem(Marker marker) => rendered.TryGetValue(marker, out Java.Lang.Object item) && !(item is ICluster) ? item : null;
        public Marker GetMarker(Java.Lang.Object clusterItem) => rendered.FirstOrDefault(r => r.Value == clusterItem).Key;

        protected virtual bool ShouldRenderAsCluster(ICluster cluster) => cluster.Size > MinClusterSize;
        protected virtual void OnBeforeClusterItemRendered(Java.Lang.Object item, MarkerOptions markerOptions) { }
        protected virtual void OnClusterItemRendered(Java.Lang.Object clusterItem, Marker marker) { }
        protected virtual void OnBeforeClusterRendered(ICluster cluster, MarkerOptions markerOptions) { }
        protected virtual void OnClusterRendered(ICluster cluster, Marker marker) { }
    }
}
