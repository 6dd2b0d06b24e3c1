// Stand-in for the Android platform (Mono.Android): locations. Fixes come from the stand-in device
// (StandIn.Device.SetLocation); listeners registered for updates receive them.
using System;
using System.Collections.Generic;
using Android.OS;

namespace Android.Locations
{
    public partial class Location : Java.Lang.Object
    {
        public Location(string provider) { Provider = provider; }

        public string Provider { get; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public float Accuracy { get => accuracy; set { accuracy = value; HasAccuracy = true; } }
        float accuracy;
        public bool HasAccuracy { get; private set; }
        public bool IsFromMockProvider { get; set; }
        public long Time { get; set; }

        /// <summary>Great-circle distance in metres (WGS84 mean radius).</summary>
        public float DistanceTo(Location dest)
        {
            const double earthRadius = 6371008.8;
            double lat1 = Latitude * Math.PI / 180, lat2 = dest.Latitude * Math.PI / 180;
            double dLat = lat2 - lat1, dLon = (dest.Longitude - Longitude) * Math.PI / 180;
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            return (float)(earthRadius * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a)));
        }
    }

    public enum Availability
    {
        OutOfService = 0,
        TemporarilyUnavailable = 1,
        Available = 2
    }

    public partial interface ILocationListener
    {
        void OnLocationChanged(Location location);
        void OnProviderDisabled(string provider);
        void OnProviderEnabled(string provider);
        void OnStatusChanged(string provider, Availability status, Bundle extras);
    }

    public partial class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        public const string NetworkProvider = "network";

        static readonly List<ILocationListener> listeners = new List<ILocationListener>();

        public bool IsProviderEnabled(string provider) => StandIn.Device.LocationEnabled;

        /// <summary>
        /// The provider, minTime and minDistance are ignored, and the current fix is delivered at
        /// once. Android waits for a fix that meets them.
        /// </summary>
        public void RequestLocationUpdates(string provider, long minTime, float minDistance, ILocationListener listener)
        {
            lock (listeners)
                listeners.Add(listener);
            Location fix = StandIn.Device.Location;
            if (fix != null)
                listener.OnLocationChanged(fix);
        }

        public void RemoveUpdates(ILocationListener listener)
        {
            lock (listeners)
                listeners.Remove(listener);
        }

        public Location GetLastKnownLocation(string provider) => StandIn.Device.Location;

        internal static void Deliver(Location location)
        {
            ILocationListener[] current;
            lock (listeners)
                current = listeners.ToArray();
            foreach (ILocationListener listener in current)
                listener.OnLocationChanged(location);
        }
    }
}
