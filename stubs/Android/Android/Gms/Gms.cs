// Stand-in for Google Play services (base and location): the stand-in device has them installed; the fused
// location provider delivers the device's fixes (StandIn.Device.SetLocation) to its listeners.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;

namespace Android.Gms.Common
{
    public partial class ConnectionResult : Java.Lang.Object
    {
        public const int Success = 0;
        public const int ServiceMissing = 1;

        public ConnectionResult(int errorCode) { ErrorCode = errorCode; }
        public int ErrorCode { get; }
    }

    public partial class GoogleApiAvailability : Java.Lang.Object
    {
        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();

        /// <summary>
        /// Play services are reported present on every device in this stub, unlike the real check,
        /// which returns the device's actual status.
        /// </summary>
        public int IsGooglePlayServicesAvailable(Context context) => ConnectionResult.Success;
        public string GetErrorString(int errorCode) => errorCode == ConnectionResult.Success ? "SUCCESS" : "SERVICE_MISSING";
        public bool IsUserResolvableError(int errorCode) => false;
        public PendingIntent GetErrorResolutionPendingIntent(Context context, int errorCode, int requestCode) => new PendingIntent();
    }
}

namespace Android.App
{
    public partial class PendingIntent : Java.Lang.Object
    {
        public void Send() { }
    }
}

namespace Android.Gms.Common.Apis
{
    public partial class Api : Java.Lang.Object
    {
    }

    public partial class GoogleApiClient : Java.Lang.Object
    {
        Action<Bundle> connected;

        public bool IsConnected { get; private set; }

        /// <summary>
        /// The connected callback runs here at once, on the caller's thread and with a null bundle,
        /// unlike Play services, which connect asynchronously.
        /// </summary>
        public void Connect()
        {
            IsConnected = true;
            connected?.Invoke(null);
        }

        public void Disconnect() { IsConnected = false; }

        public partial class Builder : Java.Lang.Object
        {
            readonly GoogleApiClient client = new GoogleApiClient();

            public Builder(Context context) { }

            public Builder AddApi(Api api) => this;
            public Builder AddOnConnectionFailedListener(Action<Android.Gms.Common.ConnectionResult> onConnectionFailed) => this;
            public Builder AddConnectionCallbacks(Action<Bundle> onConnected, Action<int> onConnectionSuspended) { client.connected += onConnected; return this; }
            public GoogleApiClient Build() => client;
        }
    }
}

namespace Android.Gms.Location
{
    using Android.Gms.Common.Apis;
    using Android.Locations;

    public partial interface ILocationListener
    {
        void OnLocationChanged(Location location);
    }

    public partial class LocationRequest : Java.Lang.Object
    {
        public const int PriorityHighAccuracy = 100;

        public long Interval { get; private set; }
        public int Priority { get; private set; }

        public LocationRequest SetInterval(long millis) { Interval = millis; return this; }
        public LocationRequest SetFastestInterval(long millis) => this;
        public LocationRequest SetPriority(int priority) { Priority = priority; return this; }
        public LocationRequest SetSmallestDisplacement(float smallestDisplacementMeters) => this;
    }

    public static partial class LocationServices
    {
        public static Api API { get; } = new Api();
        public static IFusedLocationProviderApi FusedLocationApi { get; } = new FusedLocationProvider();
    }

    public partial interface IFusedLocationProviderApi
    {
        Task RequestLocationUpdates(GoogleApiClient client, LocationRequest request, ILocationListener listener);
        Task RemoveLocationUpdates(GoogleApiClient client, ILocationListener listener);
        Location GetLastLocation(GoogleApiClient client);
    }

    sealed class FusedLocationProvider : Java.Lang.Object, IFusedLocationProviderApi
    {
        static readonly List<ILocationListener> listeners = new List<ILocationListener>();

        public Task RequestLocationUpdates(GoogleApiClient client, LocationRequest request, ILocationListener listener)
        {
            lock (listeners)
                listeners.Add(listener);
            Location fix = StandIn.Device.Location;
            if (fix != null)
                listener.OnLocationChanged(fix);
            return Task.CompletedTask;
        }

        public Task RemoveLocationUpdates(GoogleApiClient client, ILocationListener listener)
        {
            lock (listeners)
                listeners.Remove(listener);
            return Task.CompletedTask;
        }

        public Location GetLastLocation(GoogleApiClient client) => StandIn.Device.Location;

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
