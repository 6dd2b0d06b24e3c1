/*
 * Lists customer update requests in a RecyclerView and filters them by approval status, starting
 * with Wait, and by text typed into a toolbar search view. Tapping an item opens the detail screen
 * for a result, and an Ok result reloads every request through RetrieveAll. The filter dialog
 * exchanges a list index and a RequestApprovalStatusses value through plain int casts. When the
 * adapter holds no items, the list is hidden and a no-data layout is shown.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Activities;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;
using System;
using System.Collections.Generic;
using System.Text;

namespace ZenviRo.Droid.UI.Activities
{
    /// <summary>
    /// Because orientation and keyboard changes are declared here, Android keeps this instance when
    /// they happen instead of recreating it, so the adapter's filter and search state survive
    /// rotation.
    /// </summary>
    [Activity(
        ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.Orientation,
        WindowSoftInputMode = SoftInput.AdjustResize,
        Label = "@string/CustomerUpdateRequestListActivity_ActivityTitle")]
    public class CustomerUpdateRequestListActivity : BaseActivity
    {
        //RequestCodes
        private int CustomerUpdateRequestDetailActivityRequestCode { get; set; } = GlobalEvents.GetNextRequestCode();

        //Adapter
        private CustomerUpdateRequestListAdapter CustomerUpdateRequestListAdapter { get; set; }

        //Controls
        private RecyclerView rcvCustomerUpdateRequest { get; set; }
        /// <summary>
        /// Shown in place of the list when the adapter has no items; see RefreshNoData.
        /// </summary>
        private LinearLayout llNoData { get; set; }

        //Search
        private Android.Support.V7.Widget.SearchView mnuSvCustomerUpdateRequest { get; set; }

        //Filter
        private List<string> approvalStatusFilterList;
        /// <summary>
        /// Built lazily once and then cached. The order Wait, Approved, Rejected, Drop matters
        /// because ShowFilterDialog casts a list index straight to and from
        /// RequestApprovalStatusses.
        /// </summary>
        private List<string> ApprovalStatusFilterList
        {
            get
            {
                if(approvalStatusFilterList == null)
                {
                    approvalStatusFilterList = new List<string>();

                    approvalStatusFilterList.Add(Resources.GetString(Resource.String.RequestApprovalStatusses_Wait));
                    approvalStatusFilterList.Add(Resources.GetString(Resource.String.RequestApprovalStatusses_Approved));
                    approvalStatusFilterList.Add(Resources.GetString(Resource.String.RequestApprovalStatusses_Rejected));
                    approvalStatusFilterList.Add(Resources.GetString(Resource.String.RequestApprovalStatusses_Drop));
                }

                return approvalStatusFilterList;
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.CustomerUpdateRequestListActivityLayout);

            SetControlsAndEvents();

            StartUp();
        }

        public override int? ToolbarIconResourceId => Resource.Drawable.PhoneOutlineWhiteBackButton24dp;
        public override int? ToolbarBackgroundColorResourceId => Resource.Color.GreenToolbar;
        public override int? ToolbarTitleTextAppearanceResourceId => Resource.Style.TextAppearance_Support_Material3_WhiteToolbarTitle_Medium;
        public override int? ToolbarSubTitleTextAppearanceResourceId => Resource.Style.TextAppearance_Support_Material3_WhiteToolbarSubtitle_Medium;

        /// <summary>
        /// Only an Ok result from the detail screen, after an approve or reject has saved, triggers
        /// a full reload. The adapter keeps its own FilterType and SearchText.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            if (resultCode == Result.Ok && requestCode == CustomerUpdateRequestDetailActivityRequestCode)
            {
                CustomerUpdateRequestListAdapter.UpdateAdapter(CUS.CustomerRequest.RetrieveAll());
            }
        }

        /// <summary>
        /// The search view comes from the action view of the Search menu item. Its handlers are
        /// attached each time the menu is created.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            //Place an action bar item for searching.
            MenuInflater.Inflate(Resource.Menu.CustomerRequestMenu, menu);
            var searchItem = menu.FindItem(Resource.Id.Search);
            mnuSvCustomerUpdateRequest = Android.Support.V4.View.MenuItemCompat.GetActionView(searchItem) as Android.Support.V7.Widget.SearchView;

            mnuSvCustomerUpdateRequest.QueryTextChange += MnuSvCustomerUpdateRequest_QueryTextChange;
            // Filtering already happens on each text change, so submitting only drops focus and
            // marks the event handled.
            mnuSvCustomerUpdateRequest.QueryTextSubmit += (s, e) =>
            {
                mnuSvCustomerUpdateRequest.ClearFocus();
                e.Handled = true;
            };

            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// Each text change tags its refresh with a new GUID, which is stored as LastSearchKey and
        /// passed to RefreshItemsAsync. The adapter therefore always holds the key of the latest
        /// query while earlier refreshes may still be running.
        /// </summary>
        private async void MnuSvCustomerUpdateRequest_QueryTextChange(object sender, Android.Support.V7.Widget.SearchView.QueryTextChangeEventArgs e)
        {
            string lastSearchKey = Guid.NewGuid().ToString();
            CustomerUpdateRequestListAdapter.LastSearchKey = lastSearchKey;
            CustomerUpdateRequestListAdapter.SearchText = mnuSvCustomerUpdateRequest.Query;

            await CustomerUpdateRequestListAdapter.RefreshItemsAsync(lastSearchKey);
        }

        /// <summary>
        /// Returns false for every item, including the two it handles.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    {
                        OnBackPressed();
                        break;
                    }

                case Resource.Id.mnuFilter:
                    {
                        ShowFilterDialog();
                        break;
                    }
            }

            return false;
        }

        private void SetControlsAndEvents()
        {
            llNoData = FindViewById<LinearLayout>(Resource.Id.llNoData);

            //Update request list
            CustomerUpdateRequestListAdapter = new CustomerUpdateRequestListAdapter();
            // The click argument e is forwarded unchanged as the request id extra for the detail
            // screen.
            CustomerUpdateRequestListAdapter.ItemClicked += (s, e) =>
            {
                StartActivityForResult(
                    new Intent(this, typeof(CustomerUpdateRequestDetailActivity))
                        .PutExtra(CustomerUpdateRequestDetailActivity.IdCustomerUpdateRequestLongKey, e),
                    CustomerUpdateRequestDetailActivityRequestCode);
            };

            rcvCustomerUpdateRequest = FindViewById<RecyclerView>(Resource.Id.rcvCustomerUpdateRequest);

            rcvCustomerUpdateRequest.SetAdapter(CustomerUpdateRequestListAdapter);
            rcvCustomerUpdateRequest.HasFixedSize = true;
            rcvCustomerUpdateRequest.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));
            rcvCustomerUpdateRequest.AddItemDecoration(new RecyclerViewSpacesItemDecoration(Resources.GetDimensionPixelSize(Resource.Dimension.ItemContainerSpace), false, 1));
        }

        /// <summary>
        /// FilterType is set before the load so the first list the user sees contains only requests
        /// in Wait.
        /// </summary>
        private void StartUp()
        {
            CustomerUpdateRequestListAdapter.FilterType = CUS.RequestApprovalStatusses.Wait;

            CustomerUpdateRequestListAdapter.UpdateAdapter(CUS.CustomerRequest.RetrieveAll());

            RefreshNoData();
        }

        private void RefreshNoData()
        {
            if (CustomerUpdateRequestListAdapter.ItemCount == 0)
            {
                rcvCustomerUpdateRequest.Visibility = ViewStates.Gone;
                llNoData.Visibility = ViewStates.Visible;
            }
            else
            {
                rcvCustomerUpdateRequest.Visibility = ViewStates.Visible;
                llNoData.Visibility = ViewStates.Gone;
            }
        }

        private void ShowFilterDialog()
        {
            // The current FilterType, cast to int, preselects a dialog row. Picking index 2, the
            // third string, sets FilterType to (RequestApprovalStatusses)2, then re-filters the
            // adapter and updates the no-data view.
            ControlUtils.SingleSelectDialogShow(this, Resources.GetString(Resource.String.CustomerListActivity_FilterDialog_Title), ApprovalStatusFilterList, (int)CustomerUpdateRequestListAdapter.FilterType, (selectedItemIndex) =>
            {
                CustomerUpdateRequestListAdapter.FilterType = (CUS.RequestApprovalStatusses)selectedItemIndex;
                CustomerUpdateRequestListAdapter.RefreshItems();
                RefreshNoData();
            });
        }
    }
}
