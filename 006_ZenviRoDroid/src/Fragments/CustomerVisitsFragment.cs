/*
 * Shows a list of customers or visits in a RecyclerView and turns a tap on a row into one of three
 * outcomes. In selection mode it raises CustomerSelected with the customer id. In
 * take-order-without-visit mode, picking the customer of the visit already in progress shows a
 * warning and closes the host activity. Otherwise it opens CustomerInfoActivity for a result. The
 * adapter is built in the constructor, so RefreshList can feed it data at any time. The date and
 * plan id that RefreshList stores are read later by the click handler, and an Ok result from the
 * launched activity finishes the host activity.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using CUS;
using ZenviRo.Droid.Activities;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenviRo.Droid.Fragments
{
    public partial class CustomerVisitsFragment : AppFragmentBase
    {
        private RecyclerView rcvCustomerVisitsList;
        /// <summary>
        /// Created in the parameterless constructor, so it exists before OnCreateView runs; the
        /// list, the flags and the click wiring all live on this one instance.
        /// </summary>
        private CustomerVisitPlanAndListAdapter CustomerAdapter;
        private LinearLayout llNoData;

        public event EventHandler<long?> CustomerSelected;

        public CustomerVisitsFragment()
        {
            CustomerAdapter = new CustomerVisitPlanAndListAdapter();
            // Tap events from the adapter reach CustomerAdapter_ItemClick through a
            // SingleEventTrigger wrapper rather than directly.
            CustomerAdapter.ItemClick += new SingleEventTrigger<VisitPlanAndListItem>(CustomerAdapter_ItemClick).Trigger;
        }

        public CustomerVisitsFragment(
            bool openedAsCustomerSelection,
            bool openedAsTakeOrderWithoutVisit,
            bool showCustomerVisitDetail)
            : this()
        {
            this.OpenedAsCustomerSelection = openedAsCustomerSelection;
            this.OpenedAsTakeOrderWithoutVisit = openedAsTakeOrderWithoutVisit;
            this.CustomerAdapter.showCustomerDetail = showCustomerVisitDetail;
        }

        public bool OpenedAsCustomerSelection { get; set; }
        public bool OpenedAsTakeOrderWithoutVisit { get; set; }

        /// <summary>
        /// Holds the request code of the most recent CustomerInfoActivity launch and stays null
        /// until the first tap; OnActivityResult compares against it.
        /// </summary>
        private int? ActivityRequestCode { get; set; }

        public bool ShowCustomerVisitDetail { get; set; }

        /// <summary>
        /// Set by RefreshList; on a tap, only whether it has a value matters, since the lookup
        /// itself uses the current time.
        /// </summary>
        private DateTime? VisitListDate { get; set; }
        private long? VisitPlanId { get; set; }

        public override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            // Both sides are cast to int so the generated enum value compares as a plain number.
            if ((int)resultCode == (int)Result.Ok)
            {
                if (this.ActivityRequestCode.HasValue)
                {
                    if (this.ActivityRequestCode.Value.Equals(requestCode))
                    {
                        // Closes the host activity only when the result is Ok and the request code
                        // matches this fragment's last launch; every result still goes to the base
                        // class.
                        Activity.Finish();
                    }
                }
            }

            base.OnActivityResult(requestCode, resultCode, data);
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.customer_visits_fragment, container, false);
            SetControlsAndEvents(view);
            StartUp();
            return view;
        }

        private void SetControlsAndEvents(View view)
        {
            rcvCustomerVisitsList = view.FindViewById<RecyclerView>(Resource.Id.rcvCustomerVisitsList);
            llNoData = view.FindViewById<LinearLayout>(Resource.Id.llNoData);
        }

        /// <summary>
        /// Adapter flags are assigned before the list so they apply to the new rows. A null Agent
        /// or Route gives HasMultipleVisitType false. If the view has not been created yet, the
        /// visibility switch is skipped. For example, an empty list hides the RecyclerView and
        /// shows llNoData.
        /// </summary>
        public void RefreshList(List<VisitPlanAndListItem> customerList, bool isVisitList = false, DateTime? visitListDate = null, long? visitPlanId = null)
        {
            this.CustomerAdapter.IsVisitList = isVisitList;
            this.CustomerAdapter.HasMultipleVisitType = Global.Agent?.Route?.FlHasMultipleVisitType ?? false;
            this.CustomerAdapter.CustomerList = customerList;

            this.VisitListDate = visitListDate;
            this.VisitPlanId = visitPlanId;

            if(this.rcvCustomerVisitsList != null)
            {
                // ItemCount is read after CustomerList is assigned, so it reflects the new list.
                if (CustomerAdapter.ItemCount == 0)
                {
                    this.rcvCustomerVisitsList.Visibility = ViewStates.Gone;
                    this.llNoData.Visibility = ViewStates.Visible;
                }
                else
                {
                    this.rcvCustomerVisitsList.Visibility = ViewStates.Visible;
                    this.llNoData.Visibility = ViewStates.Gone;
                }
            }

        }

        void CustomerAdapter_ItemClick(object sender, VisitPlanAndListItem e)
        {
            // Repeated rapid taps are ignored here, before any navigation starts.
            if (ControlUtils.IsDoubleClicked())
                return;

            Activity.HideKeyboard();

            // In selection mode only the customer id is passed on and no activity is started; with
            // no subscribers the tap does nothing further.
            if (this.OpenedAsCustomerSelection)
            {
                this.CustomerSelected?.Invoke(sender, e.IdCustomer);
                return;
            }

            // The warning path runs only when this mode is on, a visit is ongoing and its
            // IdCustomer equals the tapped row's; confirming sets Ok and closes the activity.
            if (OpenedAsTakeOrderWithoutVisit && Global.IsVisitOnGoing)
            {
                if (Global.Visit.IdCustomer.Equals(e.IdCustomer))
                {
                    ControlUtils.NotificationShow(Activity, Resources.GetString(Resource.String.CustomerNotVisited),Resource.String.Warning, () =>
                    {
                        this.Activity.SetResult(Result.Ok);
                        this.Activity.Finish();
                    });
                    return;
                }
            }

            if (!this.CustomerAdapter.IsVisitList)
            {
                // buscar visita e/ou lista ja liberada
                if (this.VisitListDate.HasValue)
                {
                    // Looks up the visit list for VisitPlanId and now, taking the first entry for
                    // the same customer with IdVisit 0 and a non-null IdVisitList; if none exists,
                    // the tapped row is kept.
                    var newVisit = VisitPlanAndListItem.RetrieveOnVisitList(VisitPlanId, DateTime.Now).FirstOrDefault(c =>
                                                            c.IdCustomer == e.IdCustomer &&
                                                            c.IdVisit == 0 &&
                                                            c.IdVisitList != null);

                    if (newVisit != null)
                        e = newVisit;
                }
            }

            // A fresh code is stored before launching so OnActivityResult can recognise this
            // launch's result.
            ActivityRequestCode = GlobalEvents.GetNextRequestCode();

            // Null ids are sent as 0 through GetValueOrDefault.
            StartActivityForResult(
                new Intent(Activity, typeof(CustomerInfoActivity))
                .PutExtra("CustomerInfoActivityIdVisitLongKey", e.IdVisit.GetValueOrDefault())
                .PutExtra("CustomerInfoActivityIdCustomerLongKey", e.IdCustomer.GetValueOrDefault())
                .PutExtra("CustomerInfoActivityIdVisitListLongKey", e.IdVisitList.GetValueOrDefault())
                .PutExtra("CustomerInfoActivityIdVisitListDetailLongKey", e.IdVisitListDetail.GetValueOrDefault())
                .PutExtra("CustomerInfoActivityIdVisitTypeLongKey", e.IdVisitType.GetValueOrDefault())
                .PutExtra("CustomerInfoActivityFlModeTakeOrderWithoutVisitBooleanKey", this.OpenedAsTakeOrderWithoutVisit), this.ActivityRequestCode.GetValueOrDefault());
        }
    }
}
