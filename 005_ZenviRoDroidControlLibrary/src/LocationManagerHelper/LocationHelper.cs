/*
 * FusedApiHelper connects to the Google Play Services location API and relays fused location
 * fixes. LastLocationResults keeps a short history of results and judges whether the distances to
 * a customer are shrinking. The helper's constructor subscribes to its listener.
 * StartLocationTracking builds and connects a client, and OnConnected then requests updates with
 * the listener's LocationRequest. Fixes are forwarded only while IsRunning is true.
 * StopLocationTracking clears IsRunning, removes updates, disconnects and disposes the client, and
 * disposes the listener.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Gms.Common;
using Android.Gms.Common.Apis;
using Android.Locations;
using Android.OS;
using ZenviRo.Droid.ControlLibrary.LocationManagerHelper.LocationListeners;
using Android.Gms.Location;
using Android.Runtime;

namespace ZenviRo.Droid.ControlLibrary.LocationManagerHelper
{
    internal class FusedApiHelper : AbstractLocationHelper, IDisposable
    {
        private FusedApiLocationListener FusedApiLocationListener;

        public EventHandler<Location> LocationChangedEventHandler { get; set; }

        public bool IsRunning { get; set; } = true;

        private GoogleApiClient ApiClient { get; set; }

        public FusedApiHelper()
        {
            FusedApiLocationListener = new FusedApiLocationListener();
            FusedApiLocationListener.LocationChangedEventHandler += LocationListener_FusedApiLocationChanged;
        }

        /// <summary>
        /// Explicit interface implementation: it returns the Play Services result code, with the
        /// error text filled in only when the code is not Success and empty otherwise.
        /// </summary>
        Tuple<int, string> AbstractLocationHelper.CheckAvailability(Activity activity)
        {
            var errorString = string.Empty;

            int resultCode = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(activity);

            if (resultCode != ConnectionResult.Success)
            {
                errorString = GoogleApiAvailability.Instance.GetErrorString(resultCode);
            }

            return new Tuple<int, string>(resultCode, errorString);
        }

        public void StartLocationTracking(Activity activity)
        {
            IsRunning = true;
            // Only the builder is disposed at the end of the using block; the built client is kept
            // in ApiClient. Connect is asynchronous, so updates are requested later in
            // OnConnected.
            using (GoogleApiClient.Builder builder = new GoogleApiClient.Builder(activity))
            {
                builder.AddApi(LocationServices.API);
                builder.AddOnConnectionFailedListener(OnConnectionFailed);
                builder.AddConnectionCallbacks(OnConnected, OnSuspended);
                ApiClient = builder.Build();
                ApiClient.Connect();
                IsRunning = true;
            }
        }

        public void StopLocationTracking()
        {
            IsRunning = false;
            DisposeApiClient();
        }

        public async void OnConnected(Bundle connectionHint)
        {
            // The null-conditional check covers a client that DisposeApiClient has already nulled
            // out before the connect callback arrives.
            if (ApiClient?.IsConnected == true)
            {
                await LocationServices.FusedLocationApi.RequestLocationUpdates(ApiClient, FusedApiLocationListener.LocationRequest, FusedApiLocationListener);
            }
        }

        public void OnConnectionFailed(ConnectionResult connectionResult)
        {
        }

        public void OnSuspended(int x)
        {
        }

        /// <summary>
        /// Fixes that arrive after StopLocationTracking has cleared IsRunning are dropped here.
        /// </summary>
        private void LocationListener_FusedApiLocationChanged(object sender, Location e)
        {
            if (IsRunning)
            {
                LocationChangedEventHandler?.Invoke(this, e);
            }
        }

        private async void DisposeApiClient()
        {
            // Copies the client to a local and clears the property first, so OnConnected and
            // GetLastLocation see no client while the removal is awaited.
            var apiClient = ApiClient;
            if (apiClient != null)
            {
                ApiClient = null;
                if (apiClient.IsConnected)
                {
                    await LocationServices.FusedLocationApi.RemoveLocationUpdates(apiClient, FusedApiLocationListener);
                    apiClient.Disconnect();
                }
                apiClient.Dispose();
            }

            FusedApiLocationListener?.Dispose();
        }

        public Location GetLastLocation()
        {
            // Returns null while not connected, for example before OnConnected or after a stop.
            if (ApiClient?.IsConnected == true)
            {
                return LocationServices.FusedLocationApi.GetLastLocation(ApiClient);
            }

            return null;
        }

        public void Dispose()
        {
            DisposeApiClient();
        }
    }

    /// <summary>
    /// A first-in, first-out history capped at MaxLocationsCount. It also remembers the last result
    /// added, and that value survives ClearQueue.
    /// </summary>
    internal class LastLocationResults
    {
        private int MaxLocationsCount;

        public LocationResult LastLocationResult { get; set; }

        private Queue<LocationResult> LastResults { get; } = new Queue<LocationResult>();

        public int Count { get { return LastResults.Count; } }

        public LastLocationResults (int maxLocationsCount)
        {
            MaxLocationsCount = maxLocationsCount;
        }

        public void AddItem(LocationResult location)
        {
            // LocationResult does not override Equals, so only adding the same instance again is
            // ignored; such a duplicate also leaves LastLocationResult unchanged.
            if (LastResults.Contains(location))
                return;

            // When the history is full, the oldest result is dropped: with capacity 3, adding D to
            // A,B,C leaves B,C,D.
            if (LastResults.Count >= this.MaxLocationsCount)
            {
                LastResults.Dequeue();
                LastResults.Enqueue(location);
            }
            else
            {
                LastResults.Enqueue(location);
            }
            LastLocationResult = location;
        }

        public void ClearQueue()
        {
            LastResults.Clear();
        }

        public bool IsApproachingToCustomer (decimal? customerLatitude, decimal? customerLongitude)
        {
            // Until the history holds MaxLocationsCount results, or while either customer
            // coordinate is missing, this answers true.
            if (Count < MaxLocationsCount || !customerLatitude.HasValue || !customerLongitude.HasValue)
                return true;

            bool distanceCheck = false;
            decimal? lastDistance = 0;
            
            // The flag is set when any distance is null or is not greater than the one before it.
            // For example, 120, 90, 60 sets it at 90, so the answer is true; 60, 90, 120 never
            // sets it, so the answer is false (moving away).
            foreach (var loc in LastResults.ToArray())
            {
                if (loc?.DistanceToCustomer == null || lastDistance >= loc.DistanceToCustomer)
                {
                    distanceCheck = true;
                }
                
                lastDistance = loc.DistanceToCustomer;
            }

            // The history is emptied after each full check, so the next verdict needs a fresh set
            // of MaxLocationsCount results.
            ClearQueue();
            return distanceCheck;
        }
    }
}
