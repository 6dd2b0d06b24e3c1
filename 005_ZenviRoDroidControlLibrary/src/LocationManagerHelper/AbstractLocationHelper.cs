using System;
using Android.App;
using Android.Locations;
using Java.Lang;

namespace ZenviRo.Droid.ControlLibrary.LocationManagerHelper
{
    /// <summary>
    /// Contract for location helpers; implementations must release tracking when disposed.
    /// </summary>
    interface AbstractLocationHelper : IDisposable
    {
        /// <summary>
        /// Event handler for location changed
        /// </summary>
        EventHandler<Location> LocationChangedEventHandler { get; set; }

        /// <summary>
        /// Location manager running status
        /// </summary>
        bool IsRunning { get; set; }

        /// <summary>
        /// Check location availability
        /// </summary>
        /// <param name="activity">Running Activity</param>
        /// <returns>Status with description</returns>
        Tuple<int, string> CheckAvailability(Activity activity);

        /// <summary>
        /// Start tracking position
        /// </summary>
        /// <param name="activity">Running Activity</param>
        void StartLocationTracking(Activity activity);

        /// <summary>
        /// Stop all location tracking
        /// </summary>
        void StopLocationTracking();

        /// <summary>
        /// Get last location from LocationManager
        /// </summary>
        /// <returns>Last location or null</returns>
        Location GetLastLocation();
    }

    /// <summary>
    /// Location helper availability status codes
    /// </summary>
    public enum LocationResultStatus
    {
        Success = 0,
        LocationServicesNotActive = 1,
        GooglePlayServicesNotInstalled = 2,
        /// <summary>
        /// Reported when the current position is detected as faked.
        /// </summary>
        FakeGps = 5,
        MockLocationTrue = 6,
        GoogleApiConnectionFailed = 7,
        PlayServicesWithProblem = GooglePlayServicesNotInstalled,
        GpsOrNetworkNotEnabled = LocationServicesNotActive,
        FakeLocationDetected = FakeGps
    }
}
