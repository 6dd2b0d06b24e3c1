/*
 * Obtains one usable location, judged against a customer's coordinates. GetLocation runs a task
 * that clears the history, checks availability, starts the helper, and busy-waits until the
 * listener sets LocationFound or a 60 s token cancels. The task then stops the helper and returns
 * the last recorded result. LocationListener runs on the helper's callback thread and shares
 * LastLocationResults, LocationFound and Source with the waiting task. It records every fix and
 * ends the wait on fake GPS, on a close enough distance, on good accuracy, on moving away, or when
 * customer info is requested with no coordinates.
 */
using System;
using Android.App;
using Android.Gms.Common;
using Android.Locations;
using Android.OS;
using System.Threading.Tasks;
using System.Threading;

namespace ZenviRo.Droid.ControlLibrary.LocationManagerHelper
{
    public class LocationWrapper
    {
        /// <summary>
        /// A capacity of 3 means IsApproachingToCustomer judges direction over three consecutive
        /// fixes.
        /// </summary>
        private LastLocationResults LastLocationResults { get; set; } = new LastLocationResults(3);
        /// <summary>
        /// Marked volatile so the spin loop on the task thread sees writes made by the listener
        /// thread.
        /// </summary>
        private volatile bool LocationFound;

        private Activity Activity;

        private AbstractLocationHelper LocationHelper { get; set; }

        private Location LastLocation { get; set; }

        private decimal? CustomerLatitude { get; set; }

        private decimal? CustomerLongitude { get; set; }

        private long? VisitDistancePrecision { get; set; }

        private bool OpenedForCustomerInfo { get; set; }

        public Task<LocationResult> GetLocation()
        {
            // The task is created and then started on the default scheduler, so the busy-wait runs
            // off the calling thread.
            var tsk = new Task<LocationResult>(() => CreateGetLocationTask());
            tsk.Start();
            return tsk;
        }

        /// <summary>
        /// The status is always Success, even when the helper has no fix and the location is null.
        /// </summary>
        public LocationResult GetLastLocation()
        {
            var loc = LocationHelper?.GetLastLocation();

            return new LocationResult(loc, GetDistanceFromCustomer(loc), LocationResultStatus.Success, "");
        }

        /// <summary>
        /// Each run replaces this with a fresh 60-second timeout; the listener cancels it to end
        /// the wait early.
        /// </summary>
        private CancellationTokenSource Source = new CancellationTokenSource(TimeSpan.FromSeconds(60));

        private LocationResult CreateGetLocationTask()
        {
            this.LastLocationResults.ClearQueue();
            LocationFound = false;
            Source = new CancellationTokenSource(TimeSpan.FromSeconds(60));

            var res = new LocationResult();

            Tuple<int, string> serviceAvailabilityResult = LocationHelper.CheckAvailability(Activity);

            // Failures are recorded in the history so that they become LastLocationResult, which
            // is what the method returns.
            if (serviceAvailabilityResult.Item1 != ConnectionResult.Success)
            {
                this.LastLocationResults.AddItem(new LocationResult(LocationResultStatus.GooglePlayServicesNotInstalled, serviceAvailabilityResult.Item2));
            }
            else if (!ControlUtils.IsLocationServicesEnabled(Activity))
            {
                this.LastLocationResults.AddItem(new LocationResult(LocationResultStatus.LocationServicesNotActive, ""));
            }
            else if (serviceAvailabilityResult.Item1 == ConnectionResult.Success)
            {
                LocationHelper.StartLocationTracking(Activity);
                WaitTillLocationIsFound();
                LocationHelper.StopLocationTracking();
            }

            // ClearQueue does not reset LastLocationResult, so a run with no new result returns
            // the previous run's value, or null on the first run.
            return this.LastLocationResults.LastLocationResult;
        }

        private LocationResult WaitTillLocationIsFound()
        {
            LocationResult locResult;
            var token = Source.Token;
            try
            {
                // Waits until the listener marks a location found, or the timeout cancels and ends
                // the loop by throwing.
                while (!LocationFound)
                {
                    token.ThrowIfCancellationRequested();
                }
                locResult = LastLocationResults.LastLocationResult;
            }
            catch (Exception)
            {
                // Cancellation by the timeout or by the listener both land here, and both return
                // the latest recorded result.
                locResult = LastLocationResults.LastLocationResult;
            }
            return locResult;
        }

        public LocationWrapper(Activity activity, bool FlBlockVisitRealTime, bool openedForCustomerInfo = false, decimal? customerLatitude = null, decimal? customerLongitude = null, long? visitDistancePrecision = null)
        {
            Activity = activity;
            CustomerLatitude = customerLatitude;
            CustomerLongitude = customerLongitude;
            VisitDistancePrecision = visitDistancePrecision;
            OpenedForCustomerInfo = openedForCustomerInfo;

            // When the flag is true, the GPS-only LocationManager helper is used; otherwise the
            // fused Play Services helper is used.
            if (FlBlockVisitRealTime)
            {
                LocationHelper = new LocationManagerApiHelper();
            }
            else
            {
                LocationHelper = new FusedApiHelper();
            }

            LocationHelper.LocationChangedEventHandler += LocationListener;
        }

        private void LocationListener(object sender, Location location)
        {
            if (location != null)
            {
                decimal? dist = GetDistanceFromCustomer(location);

                var res = LocationResultStatus.Success;

                // IsFromMockProvider is available from API 18 onward.
                if ((int)Build.VERSION.SdkInt >= 18)
                {
                    if (location?.IsFromMockProvider == true && location != null)
                    {
                        res = LocationResultStatus.FakeGps;
                    }
                }

                // Every fix is recorded before any stop decision, so whenever the wait ends here,
                // LastLocationResult is this fix.
                this.LastLocationResults.AddItem(new LocationResult(location, dist, res, ""));

                if (res == LocationResultStatus.FakeGps)
                {
                    LocationFound = true;
                    Source.Cancel();
                    return;
                }

                // A null distance makes the lifted comparison false. With a precision of 100, a
                // distance of 80 ends the wait.
                if (VisitDistancePrecision != null && dist < VisitDistancePrecision)
                {
                    LocationFound = true;
                    Source.Cancel();
                    return;
                }

                // Accuracy is in metres: 30 ends the wait, but exactly 50 does not.
                if ((location.HasAccuracy && location.Accuracy < ACCURACY_PRECISION))
                {
                    LocationFound = true;
                    Source.Cancel();
                    return;
                }

                // A false answer (three fixes, each farther from the customer) ends the wait; that
                // check also empties the history.
                if (!this.LastLocationResults.IsApproachingToCustomer(CustomerLatitude, CustomerLongitude))
                {
                    LocationFound = true;
                    Source.Cancel();
                    return;
                }

                if (OpenedForCustomerInfo)
                {
                    // Null or zero for both coordinates counts as no coordinates. In that case the
                    // first fix to get this far ends the wait.
                    if (CustomerLatitude.GetValueOrDefault() == 0 && CustomerLongitude.GetValueOrDefault() == 0)
                    {
                        LocationFound = true;
                    Source.Cancel();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// A distance is returned only when both customer coordinates are non-zero and a location
        /// is given; otherwise the result is null. A coordinate of exactly 0 counts as missing.
        /// </summary>
        private decimal? GetDistanceFromCustomer(Location location)
        {
            decimal? dist = null;

            if (CustomerLatitude.GetValueOrDefault() != 0)
            {
                if (CustomerLongitude.GetValueOrDefault() != 0)
                {
                    if (location != null)
                    {
                        dist = ControlUtils.CoordinatesDistance((decimal)location.Latitude, (decimal)location.Longitude, CustomerLatitude, CustomerLongitude);
                    }
                }
            }

            return dist;
        }

        public bool IsUserResolvableError(int serviceAvailabilityResult)
        {
            return GoogleApiAvailability.Instance.IsUserResolvableError(serviceAvailabilityResult);
        }

        public void TakeActionIfErrorIsUserResolvable(Activity activity, int serviceAvailabilityResult)
        {
            // Sends the Play Services resolution intent for the given code, with request code 0.
            GoogleApiAvailability.Instance.GetErrorResolutionPendingIntent(activity, serviceAvailabilityResult, 0).Send();
        }

        /// <summary>
        /// Compared against Location.Accuracy, in metres.
        /// </summary>
        const int ACCURACY_PRECISION = 50;

        public void Dispose()
        {
            if (LocationHelper != null)
                LocationHelper.Dispose();
        }
    }
}
