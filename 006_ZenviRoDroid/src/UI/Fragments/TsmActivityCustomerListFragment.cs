/*
 * Hosts the TSM activity customer list. It builds a TsmActivityCustomerListAdapter in its
 * constructor and subscribes to the adapter's taps. After the view is inflated, it attaches the
 * adapter to the RecyclerView with a vertical layout. If the list is empty at that point, a
 * no-data panel is shown instead of the list. UpdateList lets the owner swap the customers later,
 * and OnActivityResult closes the host activity with Ok when a matching child result comes back.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using CUS;
using PDA;
using ZenviRo.Droid.Fragments;
using ZenviRo.Droid.UI.Adapters;
using ZenviRo.Droid.Library;
using System.Runtime.CompilerServices;

namespace ZenviRo.Droid.UI.Fragments
{
    public partial class TsmActivityCustomerListFragment : AppFragmentBase
    {
        /// <summary>
        /// Request code of a started child activity; while it has no value, OnActivityResult never
        /// finishes the host.
        /// </summary>
        int? ActivityRequestCode { get; set; }
        RecyclerView rcvTsmActivityCustomerList;
        public TsmActivityCustomerListAdapter customerListAdapter;
        public long? IdActivity { get; }
        public long? IdActivityDate { get; }
        public long? IdActivityType { get; }
        LinearLayout llNoData;

        public event EventHandler<long?> CustomerSelected;

        /// <summary>
        /// With this constructor the adapter's DidTsmActivityCustomerIdList stays unset. It must be
        /// given before UpdateList passes a non-null list, since the setter sorts by it.
        /// </summary>
        public TsmActivityCustomerListFragment()
        {
            this.customerListAdapter = new TsmActivityCustomerListAdapter();
            this.customerListAdapter.ItemClick += this.CustomerListAdapter_ItemClick;
        }

        public TsmActivityCustomerListFragment(List<Customer> customerList, List<long?> didTsmActivityCustomerIdList, long? idActivity, long? idActivityDate, long? idActivityType)
        {
            this.customerListAdapter = new TsmActivityCustomerListAdapter();
            this.customerListAdapter.ItemClick += this.CustomerListAdapter_ItemClick;

            // Set before CustomerList because that setter reads this list while sorting.
            this.customerListAdapter.DidTsmActivityCustomerIdList = didTsmActivityCustomerIdList;
            this.customerListAdapter.CustomerList = customerList;
            this.IdActivity = idActivity;
            this.IdActivityDate = idActivityDate;
            this.IdActivityType = idActivityType;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.TsmActivityCustomerListFragment, container, false);

            // Views are found first because StartUp uses both of them.
            SetControlsAndEvents(view);
            StartUp();

            return view;
        }

        public override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            if ((int)resultCode == (int)Result.Ok)
            {
                if (ActivityRequestCode.HasValue)
                {
                    // An Ok result for a different request code only reaches the base handler.
                    if (ActivityRequestCode.Value.Equals(requestCode))
                    {
                        Activity.SetResult(Result.Ok);
                        Activity.Finish();
                    }
                }
            }
            base.OnActivityResult(requestCode, resultCode, data);
        }

        void SetControlsAndEvents(View view)
        {
            rcvTsmActivityCustomerList = view.FindViewById<RecyclerView>(Resource.Id.rcvTsmActivityCustomerList);
            llNoData = view.FindViewById<LinearLayout>(Resource.Id.llNoData);
        }

        void StartUp()
        {
            Android.Support.V7.Widget.LinearLayoutManager layoutManager = new Android.Support.V7.Widget.LinearLayoutManager(rcvTsmActivityCustomerList.Context, LinearLayoutManager.Vertical, false);
            rcvTsmActivityCustomerList.SetLayoutManager(layoutManager);
            rcvTsmActivityCustomerList.SetAdapter(customerListAdapter);

            // Checked once here; UpdateList changes the rows but not which of the list and the
            // no-data panel is visible.
            if (customerListAdapter.ItemCount == 0)
            {
                rcvTsmActivityCustomerList.Visibility = ViewStates.Gone;
                llNoData.Visibility = ViewStates.Visible;
            }

            else
            {
                rcvTsmActivityCustomerList.Visibility = ViewStates.Visible;
                llNoData.Visibility = ViewStates.Gone;
            }
        }

		/// <summary>
		/// Refills the adapter through its CustomerList setter, which re-sorts and rebinds.
		/// </summary>
		public void UpdateList(List<Customer> list)
		{
            customerListAdapter.CustomerList = list;
        }
    }
}
