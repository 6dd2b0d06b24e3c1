/*
 * Listens to the Android LocationManager and forwards each fix to LocationChangedEventHandler
 * under a lock, one call at a time. Provider enable, disable and status callbacks are accepted but
 * do nothing.
 */
using ZenviRo.Droid.ControlLibrary.LocationManagerHelper;
using System;
using Android.Locations;
using Android.OS;

namespace ZenviRo.Droid.ControlLibrary.LocationManagerHelper.LocationListeners
{
    internal class LocationManagerLocationListener : Java.Lang.Object, ILocationListener, Android.Runtime.IJavaObject, System.IDisposable
    {
        /// <summary>
        /// These constants use the units LocationManager expects: distance in metres and time in
        /// milliseconds.
        /// </summary>
        public const int MIN_DISTANCE = 0;
        public const int MIN_TIME = 1000;

        public EventHandler<Location> LocationChangedEventHandler;

        private object locationChangedLock { get; set; } = new object();
        
        public LocationManagerLocationListener()
        {

        }

        public new void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void OnLocationChanged(Location location)
        {
            lock (locationChangedLock)
            {                
                LocationChangedEventHandler?.Invoke(this, location);
            }
        }

        /// <summary>
        /// Turning the provider off is not reported onward, so subscribers receive no fixes but no
        /// signal either.
        /// </summary>
        public void OnProviderDisabled(string provider)
        {
            
        }

        public void OnProviderEnabled(string provider)
        {
            
        }

        public void OnStatusChanged(string provider, Availability status, Bundle extras)
        {
            
        }
    }
}
