/*
 * Holds the outcome of one location attempt: the fix, the distance to the customer (null when it
 * was not computed), a status and an error message.
 */
using Android.Locations;

namespace ZenviRo.Droid.ControlLibrary.LocationManagerHelper
{
    public class LocationResult
    {
        /// <summary>
        /// Plain integer codes kept separately from the LocationResultStatus property; no code here
        /// converts between the two.
        /// </summary>
        public const int None = 0;
        public const int LocationServicesNotActive = 1;
        public const int GooglePlayServicesNotInstalled = 2;
        public const int CustomerCoordinateMissing = 3;
        public const int DistanceTooFar = 4;
        public const int FakeGps = 5;
        public const int Other = 6;

        public Location Location { get; set; }

        public decimal? DistanceToCustomer { get; set; }

        public LocationResultStatus LocationResultStatus { get; set; }

        public string ErrorMessage { get; set; }

        public LocationResult(Location location, decimal? distanceToCustomer, LocationResultStatus locationResultStatus, string errorMessage = "")
        {
            Location = location;
            LocationResultStatus = locationResultStatus;
            DistanceToCustomer = distanceToCustomer;
            ErrorMessage = errorMessage;
        }

        /// <summary>
        /// A status-only result leaves Location and DistanceToCustomer null; it is used for
        /// failures that happen before any fix.
        /// </summary>
        public LocationResult(LocationResultStatus locationResultStatus, string errorMessage = "")
        {
            LocationResultStatus = locationResultStatus;
            ErrorMessage = errorMessage;
        }

        public LocationResult() { }
    }
}
