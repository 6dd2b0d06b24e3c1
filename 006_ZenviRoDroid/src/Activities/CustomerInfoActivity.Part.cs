using System;
using System.Globalization;
using System.Threading.Tasks;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;

namespace ZenviRo.Droid.Activities
{
    public partial class CustomerInfoActivity
    {
        /// <summary>
        /// Takes the position for the visit and starts it. A fix is taken afresh each time, with the
        /// customer's coordinates so that the distance to the customer is known. The visit is not
        /// started when the device can't locate (location services off, Play services failing: the
        /// user was already told how to mend it), when the position is a mock one, when it is
        /// farther than allowed for an agent whose visits need the customer's coordinates, or when
        /// the real time is required and neither the fix nor the last sync gives it. Without any
        /// position the user may still start the visit.
        /// </summary>
        private async Task Handle_StartVisit()
        {
            DisposeLocationListener();
            LocationWrapper = new ControlLibrary.LocationManagerHelper.LocationWrapper(this, Global.User.FlBlockVisitRealTime, true, Customer.MtLatitude, Customer.MtLongitude);
            // The time of an earlier attempt is never reused.
            GpsOrServerTime = null;

            await InitializeLocationTracking();

            if (IsFinishing)
                return;

            switch (LastReceivedNoGpsReason)
            {
                case PDA.NoGpsReasons.LocationServicesClosed:
                case PDA.NoGpsReasons.PlayServicesFailed:
                    return;
                case PDA.NoGpsReasons.StopLaunchWithMockLocationDetected:
                    ControlUtils.NotificationShow(this, Resource.String.CustomerInfoActivity_Fake_GPS_Detect_Error, Resource.String.CustomerInfoActivity_Location_Warning_Title);
                    return;
                case PDA.NoGpsReasons.OutOfMaximumRange:
                    if (Global.Agent.FlGpsEnabled)
                    {
                        ControlUtils.NotificationShow(this, Resource.String.CustomerInfoActivity_Distance_Too_Far_Error, Resource.String.CustomerInfoActivity_Location_Warning_Title);
                        return;
                    }
                    break;
            }

            if (Global.User.FlBlockVisitRealTime && GpsOrServerTime == null)
            {
                GpsOrServerTime = SetTimeToRealTime(GetServerTime(), GetCustomerOrAgentRoute(Customer), true);
                if (GpsOrServerTime == null)
                {
                    ControlUtils.NotificationShow(this, Resource.String.CustomerInfoActivity_InternetOrGpsNeededWarning, Resource.String.CustomerInfoActivity_Location_Warning_Title);
                    return;
                }
            }

            if (LastReceivedNoGpsReason == PDA.NoGpsReasons.StopLaunchWithUnknownReason)
            {
                ControlUtils.ConfirmShow(this, Resource.String.CustomerInfoActivity_CoordinateNotTakenWarning, Resource.String.CustomerInfoActivity_Location_Warning_Title, () => StartVisit());
                return;
            }

            StartVisit();
        }

        /// <summary>
        /// The server's time now: the time read at the last sync moved on by the device's monotonic
        /// clock since then. Null when no sync has read it, or when the device restarted since.
        /// </summary>
        public static DateTime? GetServerTime()
        {
            if (!DateTime.TryParse(Global.Parameters.DsLastSyncServerTime, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime serverTime))
                return null;

            long elapsed = Android.OS.SystemClock.ElapsedRealtime() - Global.Parameters.MtServerElapsedRealtime;
            if (elapsed < 0)
                return null;

            return serverTime.AddMilliseconds(elapsed);
        }
    }
}
