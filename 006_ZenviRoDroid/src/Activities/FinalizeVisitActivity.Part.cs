using System.Threading.Tasks;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;

namespace ZenviRo.Droid.Activities
{
    public partial class FinalizeVisitActivity
    {
        /// <summary>
        /// Takes the position where the visit ends and finishes the visit with it. Whatever the
        /// location attempt gives (a fix, the fixed coordinates of a mock location, an earlier fix
        /// or none) is sent with the visit. When the real time is required and the fix has none,
        /// the server time from the last sync is used; without either the visit stays open.
        /// </summary>
        private async Task Handle_FinishVisit()
        {
            DisposeLocationListener();
            LocationWrapper = new ControlLibrary.LocationManagerHelper.LocationWrapper(this, Global.User.FlBlockVisitRealTime, false, Customer.MtLatitude, Customer.MtLongitude);
            // The time of an earlier attempt is never reused.
            GpsOrServerTime = null;

            await InitializeLocationTracking();

            if (IsFinishing)
                return;

            if (Global.User.FlBlockVisitRealTime && GpsOrServerTime == null)
            {
                GpsOrServerTime = CustomerInfoActivity.SetTimeToRealTime(CustomerInfoActivity.GetServerTime(), CustomerInfoActivity.GetCustomerOrAgentRoute(Customer), true);
                if (GpsOrServerTime == null)
                {
                    ControlUtils.NotificationShow(this, Resource.String.CustomerInfoActivity_InternetOrGpsNeededWarning, Resource.String.Warning);
                    return;
                }
            }

            FinishVisit();
        }
    }
}
