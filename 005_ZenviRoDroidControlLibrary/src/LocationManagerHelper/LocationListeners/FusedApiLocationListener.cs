/*
 * Receives fused location callbacks and raises LocationChangedEventHandler for each one under a
 * lock. It also builds the LocationRequest that FusedApiHelper passes when it requests updates.
 */
using ZenviRo.Droid.ControlLibrary.LocationManagerHelper;
using System;
using Android.Gms.Location;
using Android.Locations;
using Android.Runtime;

namespace ZenviRo.Droid.ControlLibrary.LocationManagerHelper.LocationListeners
{
    internal class FusedApiLocationListener : Java.Lang.Object, Android.Gms.Location.ILocationListener, Android.Runtime.IJavaObject, System.IDisposable
    {
        public EventHandler<Location> LocationChangedEventHandler;

        private object locationChangedLock { get; set; } = new object();

        /// <summary>
        /// The intervals are in milliseconds, as LocationRequest takes them; the smallest
        /// displacement is in metres.
        /// </summary>
        private const int LOCATION_UPDATE_INTERVAL = 1000;
        private const int LOCATION_FASTEST_INTERVAL = 500;
        private const float LOCATION_SMALLEST_DISPLACEMENT = 5f;
        private const float ACCURACY_LIMIT = 50f;

        LocationRequest myLocationRequest;

        private Android.App.Activity Activity { get; set; }

        public LocationRequest LocationRequest
        {
            get
            {
                // Built lazily once and then reused, so every request made with this listener
                // shares the same settings.
                if (myLocationRequest == null)
                {
                    myLocationRequest = new LocationRequest();
                    myLocationRequest.SetInterval(LOCATION_UPDATE_INTERVAL);
                    myLocationRequest.SetFastestInterval(LOCATION_FASTEST_INTERVAL);
                    myLocationRequest.SetPriority(LocationRequest.PriorityHighAccuracy);
                    myLocationRequest.SetSmallestDisplacement(LOCATION_SMALLEST_DISPLACEMENT);
                }

                return myLocationRequest;
            }
        }

        public void OnLocationChanged(Location location)
        {
            // The lock makes handler calls from this listener run one at a time.
            lock (locationChangedLock)
            {
                LocationChangedEventHandler?.Invoke(this, location);
            }
        }

        /// <summary>
        /// Hides the inherited Dispose and routes it to the base Dispose(bool), which releases the
        /// Java peer.
        /// </summary>
        public new void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
