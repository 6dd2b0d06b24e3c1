using Android.Support.V7.Widget;
using Android.Views;

namespace ZenviRo.Droid.Fragments
{
    public partial class CustomerVisitsFragment
    {
        /// <summary>
        /// Attaches the adapter to the list found in SetControlsAndEvents. Customers given through
        /// RefreshList before the view existed are shown now, or the empty-state panel when there are none.
        /// </summary>
        private void StartUp()
        {
            rcvCustomerVisitsList.SetLayoutManager(new LinearLayoutManager(Activity, LinearLayoutManager.Vertical, false));
            rcvCustomerVisitsList.SetAdapter(CustomerAdapter);

            if (CustomerAdapter.ItemCount == 0)
            {
                rcvCustomerVisitsList.Visibility = ViewStates.Gone;
                llNoData.Visibility = ViewStates.Visible;
            }
            else
            {
                rcvCustomerVisitsList.Visibility = ViewStates.Visible;
                llNoData.Visibility = ViewStates.Gone;
            }
        }
    }
}
