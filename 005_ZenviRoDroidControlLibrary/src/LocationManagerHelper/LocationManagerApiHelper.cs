/*
 * Provides the same helper contract as FusedApiHelper using the platform LocationManager and the
 * GPS provider, without Play Services. The constructor subscribes to the listener.
 * StartLocationTracking registers the listener for GPS updates on the UI thread, and fixes are
 * forwarded only while IsRunning is true. StopLocationTracking removes the updates, and Dispose
 * disposes the listener.
 */
using Android.Content;
using Android.Locations;
using Android.OS;
using ZenviRo.Droid.ControlLibrary.LocationManagerHelper.LocationListeners;
using System;
using Android.Gms.Common;
using Android.Gms.Location;
using Android.App;

namespace ZenviRo.Droid.ControlLibrary.LocationManagerHelper
{
    internal class LocationManagerApiHelper : AbstractLocationHelper, IDisposable
    {
        private LocationManagerLocationListener LocationManagerLocationListener { get; set; }

        private LocationManager LocationManagerObj { get; set; }

        public EventHandler<Location> LocationChangedEventHandler { get; set; }

        public bool IsRunning { get; set; } = true;
        /// <summary>
        /// Always reports code 0, which equals ConnectionResult.Success, so LocationWrapper's Play
        /// Services check passes on this path.
        /// </summary>
        public Tuple<int, string> CheckAvailability(Activity activity)
        {
            return new Tuple<int, string>(0, "");
        }

        public LocationManagerApiHelper()
        {
            LocationManagerLocationListener = new LocationManagerLocationListener();
            LocationManagerLocationListener.LocationChangedEventHandler += LocationListener_LocationChanged;
        }

        private void LocationListener_LocationChanged(object sender, Location e)
        {
            if (IsRunning)
            {
                LocationChangedEventHandler?.Invoke(this, e);
            }
        }

        public void Dispose()
        {
            DisposeApiClient();
        }

        /// <summary>
        /// Keeps no cached fix, so LocationWrapper.GetLastLocation gets a null location and a null
        /// distance on this path.
        /// </summary>
        public Location GetLastLocation()
        {
            return null;
        }

        public void StartLocationTracking(Activity activity)
        {
            IsRunning = true;
            LocationManagerObj = (LocationManager)activity.ApplicationContext.GetSystemService(Context.LocationService);

            // Registering on the UI thread gives the listener a Looper to receive callbacks on;
            // LocationWrapper calls this method from a task on a pool thread.
            activity.RunOnUiThread(() =>
            {
                // Uses the GPS provider with a minimum of 1000 ms between updates and no minimum
                // distance.
                LocationManagerObj.RequestLocationUpdates(LocationManager.GpsProvider, 1000, 0, LocationManagerLocationListener);
            });
        }

        public void StopLocationTracking()
        {
            IsRunning = false;
            // The null check covers a stop that comes before any start.
            if (LocationManagerObj != null)
                LocationManagerObj.RemoveUpdates(LocationManagerLocationListener);
        }

        /// <summary>
        /// Only disposes the listener; updates are removed in StopLocationTracking, not here.
        /// </summary>
        private async void DisposeApiClient()
        {
            LocationManagerLocationListener?.Dispose();
        }
    }
}
