/*
 * Shows open items in a list grouped by customer, with a search box, a filter spinner, a visit-day
 * spinner and a sort dialog. Each of these controls sets a value on the adapter's Filter or
 * SortType and then asks the adapter to refresh. OnCreate binds the views and their handlers, then
 * Startup creates the adapter, fills both spinners and loads the data. Tapping a customer or
 * contract opens the single-contract screen for a result, and the data is reloaded when that
 * screen returns. The total-debit label is redrawn whenever the adapter raises ItemsRefreshed.
 */
using Android.App;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using System.Collections.Generic;
using System;
using Android.Support.V7.Widget;
using Android.Content;
using System.Linq;
using ZenviRo.Droid.Activities;
using Android.Support.V4.View;
using ZenviRo.Droid.UI.Reporting.ReportActivities;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Adapters;
using Android.Support.V7.App;

namespace ZenviRo.Droid.UI.CashCollection
{
    /// <summary>
    /// The listed configuration changes are handled by the activity itself, so hiding the keyboard
    /// or a screen-size change does not recreate it or reset fields such as
    /// isFilterOptionsMenuSelected.
    /// </summary>
    [Activity(Label = "@string/CashCollectionCustomerListActivity_Title", ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.ScreenSize, WindowSoftInputMode = SoftInput.AdjustPan | SoftInput.AdjustResize)]
    public class CashCollectionCustomerListActivity : BaseActivity
    {
        /// <summary>
        /// Pairs a nullable id with a display text, in the same shape as CashCollectionFilterItem.
        /// </summary>
        public class OpenItemPointFilter
        {
            public long? IdOpenItemPointFilter { get; set; }
            public string DsOpenItemPointFilter { get; set; }
        }

        #region Filtering lists

        /// <summary>
        /// Id and text pair fed to GenericSpinnerAdapter; the adapter's id selector in Startup
        /// turns a null id into 0.
        /// </summary>
        private class CashCollectionFilterItem
        {
            public long? IdCashCollectionFilterItem { get; set; }
            public string DsCashCollectionFilterItem { get; set; }
            public CashCollectionFilterItem(long? idCashCollectionFilterItem, string dsCashCollectionFilterItem)
            {
                IdCashCollectionFilterItem = idCashCollectionFilterItem;
                DsCashCollectionFilterItem = dsCashCollectionFilterItem;
            }
        }
        #endregion

        /// <summary>
        /// Request code of the latest single-contract launch; OnActivityResult reloads only when a
        /// returning result carries this code.
        /// </summary>
        public int LastCashCollectionSingleContractActivityRequestCode { get; set; }

        private Android.Support.V7.Widget.SearchView mnuSvOpenItemSearch { get; set; }
        private TextView txvDebit { get; set; }
        private RecyclerView rcvCustomer { get; set; }
        private LinearLayout llCashCollectionFilterOptions;
        private TELREVIOSpinner spCashCollectionFilterOptions { get; set; }
        private TELREVIOSpinner spCashCollectionVisitDay { get; set; }
        private CashCollectionCustomerListAdapter CustomerAdapter { get; set; }

        /// <summary>
        /// True while the filter panel is shown; OnToggle flips it together with the panel's
        /// visibility.
        /// </summary>
        bool isFilterOptionsMenuSelected = false;
        /// <summary>
        /// Backing fields for the lazily built list properties below; each is filled on its first
        /// read and then reused.
        /// </summary>
        List<string> cashCollectionSortingByList;
        List<CashCollectionFilterItem> cashCollectionFilteringByList;
        List<CashCollectionFilterItem> cashCollectionFilteringByDay;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.CashCollectionCustomerListLayout);

            SetControlsAndEvents();
            Startup();
        }

        public override int? ToolbarTitleTextAppearanceResourceId
        {
            get { return Resource.Style.TextAppearance_AppCompat_Widget_ActionBar_Title; }
        }

        public override int? ToolbarSubTitleTextAppearanceResourceId
        {
            get { return Resource.Style.TextAppearance_AppCompat_Widget_ActionBar_Subtitle; }
        }

        public override int? ToolbarIconResourceId
        {
            get { return Resource.Drawable.icon; }
        }

        public override int? ToolbarBackgroundColorResourceId
        {
            get { return Resource.Color.telrevioPrimary; }
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            this.MenuInflater.Inflate(Resource.Menu.CashCollectionOpenItemListMenu, menu);

            IMenuItem mnuSvOpenItemOptions = menu.FindItem(Resource.Id.action_search_open_item);
            // The search view exists only once the menu is inflated, so the search handlers are
            // attached here and not in SetControlsAndEvents.
            mnuSvOpenItemSearch = MenuItemCompat.GetActionView(mnuSvOpenItemOptions) as Android.Support.V7.Widget.SearchView;
            mnuSvOpenItemSearch.QueryTextChange += new EventHandler<Android.Support.V7.Widget.SearchView.QueryTextChangeEventArgs>(MnuSvOpenItemSearch_QueryTextChange);
            mnuSvOpenItemSearch.QueryTextSubmit += (s, e) =>
            {
                mnuSvOpenItemSearch.ClearFocus();
                // Marking the submit as handled stops the SearchView's default submit behaviour;
                // the list already follows each text change.
                e.Handled = true;
            };

            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    OnBackPressed();
                    break;

                case Resource.Id.action_open_item_filtering:
                    OnToggle();
                    break;

                case Resource.Id.action_order_options:
                    ShowSortDialog();
                    break;

                case Resource.Id.action_cash_order_report:
                    StartCashOrderReportActivity();
                    break;

                case Resource.Id.action_invoice_report:                
                case Resource.Id.action_search_open_item:
                    break;
            }

            // The result is false for every item, including the ones handled above.
            return false;
        }

        public override void OnBackPressed()
        {
            Extension.HideKeyboard(this);
            base.OnBackPressed();
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Results from other requests are ignored, so only a return from the last
            // single-contract launch triggers a reload.
            if (requestCode == LastCashCollectionSingleContractActivityRequestCode)
            {
                LoadOpenItems();
            }
        }

        /// <summary>
        /// Each text change creates a new unique key and writes it to the filter before the
        /// refresh, and the same key is passed to the refresh. This ties every refresh call to the
        /// query that started it. The text is read from the search view rather than from the event
        /// arguments.
        /// </summary>
        private async void MnuSvOpenItemSearch_QueryTextChange(object sender, Android.Support.V7.Widget.SearchView.QueryTextChangeEventArgs e)
        {
            string lastSearchKey = Guid.NewGuid().ToString();

            CustomerAdapter.Filter.LastSearchKey = lastSearchKey;
            CustomerAdapter.Filter.SearchText = mnuSvOpenItemSearch.Query;
            await CustomerAdapter.RefreshItemsAsync(lastSearchKey);
        }

        private void SetControlsAndEvents()
        {
            txvDebit = FindViewById<TextView>(Resource.Id.txvHelpDebit);
            rcvCustomer = FindViewById<RecyclerView>(Resource.Id.rcvCashCollectionCustomer);
            spCashCollectionFilterOptions = FindViewById<TELREVIOSpinner>(Resource.Id.spCashCollectionFilterOptions);
            spCashCollectionFilterOptions.ItemSelectedNew += (sender, e) =>
            {
                // The spinner position is cast directly to the filter enum, so the order of
                // CashCollectionFilteringByList decides the filter: position 1 means enum value 1.
                CustomerAdapter.Filter.FilterType = (CashCollectionCustomerListAdapter.OpenItemPointFilters)e.Position;
                CustomerAdapter.RefreshItems();
            };

            spCashCollectionVisitDay = FindViewById<TELREVIOSpinner>(Resource.Id.spCashCollectionVisitDay);
            spCashCollectionVisitDay.ItemSelectedNew += (sender, e) =>
            {
                TELREVIOSpinner spinner = (TELREVIOSpinner)sender;
                // The visit-day position is passed through unchanged as DayIndex.
                CustomerAdapter.Filter.DayIndex = e.Position;
                CustomerAdapter.RefreshItems();
            };

            llCashCollectionFilterOptions = FindViewById<LinearLayout>(Resource.Id.llCashCollectionFilterOptions);
        }

        /// <summary>
        /// The adapter is created and subscribed before either spinner gets its adapter. The
        /// spinner handlers use CustomerAdapter, so it has to exist before any selection event can
        /// fire.
        /// </summary>
        private void Startup()
        {
            CustomerAdapter = new CashCollectionCustomerListAdapter();
            CustomerAdapter.CustomerGroupClicked += CustomerAdapter_CustomerClicked;
            CustomerAdapter.ContractGroupClicked += CustomerAdapter_ContractClicked;
            CustomerAdapter.ItemsRefreshed += CustomerAdapter_ItemsRefreshed;

            rcvCustomer.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));
            rcvCustomer.SetAdapter(CustomerAdapter);

            // Items with a null id map to 0 for the spinner's item id; the text comes from the
            // item's description.
            GenericSpinnerAdapter<CashCollectionFilterItem> filters = new GenericSpinnerAdapter<CashCollectionFilterItem>(this
                , t => { return t.IdCashCollectionFilterItem ?? default(long); }
                , r => { return r.DsCashCollectionFilterItem; }
            );

            filters.Items.ReplaceAllExistingItems(CashCollectionFilteringByList, false);

            spCashCollectionFilterOptions.Adapter = filters;

            // The day spinner also gets a hint text and white item text to tell it apart from the
            // filter spinner.
            GenericSpinnerAdapter<CashCollectionFilterItem> days = new GenericSpinnerAdapter<CashCollectionFilterItem>(this
                , t => { return t.IdCashCollectionFilterItem ?? default(long); }
                , r => { return r.DsCashCollectionFilterItem; }
                , derrivedHint: GetString(Resource.String.CashCollectionCustomerListActivity_CashCollectionVisitDay_Item)
            );

            days.Items.ReplaceAllExistingItems(CashCollectionFilteringByDay, true);
            days.ViewTextColor = Android.Graphics.Color.White;

            spCashCollectionVisitDay.Adapter = days;

            LoadOpenItems();
        }

        /// <summary>
        /// Fetches the open items afresh and replaces all adapter data. It runs at startup and
        /// again after the single-contract screen returns.
        /// </summary>
        private void LoadOpenItems()
        {
            List<ACC.OpenItem> openItems = ACC.OpenItem.RetrieveAll(true, true);
            CustomerAdapter.ReloadData(openItems);
        }

        private void RefreshTotalDebitDisplay()
        {
            // Shows the adapter's filtered total, then a space, then Global.CurrencySymbol.
            txvDebit.Text = $"{CustomerAdapter.GetFilteredItemsTotalDebit()} {Global.CurrencySymbol}";
        }

        private void CustomerAdapter_CustomerClicked(object sender, OpenItemCustomerGroup e)
        {
            StartSingleContractActivity(e.IdCustomer);
        }

        private void CustomerAdapter_ContractClicked(object sender, OpenItemContractGroup e)
        {
            // A contract group gives its customer through its first open item. An empty or null
            // group passes null, which becomes 0 in StartSingleContractActivity.
            StartSingleContractActivity(e.OpenItems?.FirstOrDefault()?.OpenItem?.IdCustomer);
        }

        private void CustomerAdapter_ItemsRefreshed(object sender, EventArgs e)
        {
            RefreshTotalDebitDisplay();
        }

        private void StartSingleContractActivity(long? idCustomer)
        {
            // A new code is stored before the launch so that OnActivityResult can match the result
            // of this launch.
            LastCashCollectionSingleContractActivityRequestCode = GlobalEvents.GetNextRequestCode();

            Intent intent = new Intent(this, typeof(CashCollectionSingleContractActivity));
            // A null customer id is sent as 0 under "IdCustomerLongKey".
            intent.PutExtra("IdCustomerLongKey", idCustomer ?? default(long));

            StartActivityForResult(intent, LastCashCollectionSingleContractActivityRequestCode);
        }

        private void StartCashOrderReportActivity()
        {
            Intent intent = new Intent(this, typeof(CashOrderReportActivity));
            StartActivity(intent);
        }

        #region Sorting by Lists

        /// <summary>
        /// Sort labels whose index is cast to OpenItemSortType in ShowSortDialog. Position 0 is
        /// amount of debt, 1 is postponement date and 2 is name, so the enum order must match.
        /// </summary>
        List<string> CashCollectionSortingByList
        {
            get
            {
                if (cashCollectionSortingByList == null)
                {
                    cashCollectionSortingByList = new List<string>();
                    cashCollectionSortingByList.Add(this.Resources.GetString(Resource.String.CashCollectionCustomerListActivity_By_Amount_Of_Debt));
                    cashCollectionSortingByList.Add(this.Resources.GetString(Resource.String.CashCollectionCustomerListActivity_By_Date_Of_Postponement));
                    cashCollectionSortingByList.Add(this.Resources.GetString(Resource.String.CashCollectionCustomerListActivity_By_Name));
                }
                return cashCollectionSortingByList;
            }
        }

        private void ShowSortDialog()
        {
            // The current SortType, as an int, preselects the matching entry; choosing another
            // entry sets the new sort and refreshes the list.
            ControlUtils.SingleSelectDialogShow(this
                                                , Resources.GetString(Resource.String.Title_Order_By)
                                                , CashCollectionSortingByList
                                                , (int)CustomerAdapter.SortType
                                                , (selectedItemIndex) =>
                                                {
                                                    CustomerAdapter.SortType = (CashCollectionCustomerListAdapter.OpenItemSortType)selectedItemIndex;
                                                    CustomerAdapter.RefreshItems();
                                                });
        }
        #endregion

        #region Filter by Lists

        /// <summary>
        /// The ids 0, 1 and 2 equal the spinner positions that the selection handler casts to the
        /// filter enum.
        /// </summary>
        List<CashCollectionFilterItem> CashCollectionFilteringByList
        {
            get
            {
                if (cashCollectionFilteringByList == null)
                {
                    cashCollectionFilteringByList = new List<CashCollectionFilterItem>();
                    cashCollectionFilteringByList.Add(new CashCollectionFilterItem(0, this.Resources.GetString(Resource.String.CashCollectionCustomerListActivity_Linked_For_Today)));
                    cashCollectionFilteringByList.Add(new CashCollectionFilterItem(1, this.Resources.GetString(Resource.String.CashCollectionCustomerListActivity_All_Point_Of_Sales)));
                    cashCollectionFilteringByList.Add(new CashCollectionFilterItem(2, this.Resources.GetString(Resource.String.CashCollectionCustomerListActivity_Debt_And_Overdue)));
                }
                return cashCollectionFilteringByList;
            }
        }
        #endregion
        /// <summary>
        /// Builds one entry per string in the Days array, with ids counting up from 1; a
        /// three-entry array gets ids 1, 2 and 3.
        /// </summary>
        List<CashCollectionFilterItem> CashCollectionFilteringByDay
        {
            get
            {
                if (cashCollectionFilteringByDay == null)
                {
                    long idcashcollection = 1;

                    cashCollectionFilteringByDay = new List<CashCollectionFilterItem>();

                    foreach (string day in this.Resources.GetStringArray(Resource.Array.Days).ToList())
                    {
                        cashCollectionFilteringByDay.Add(new CashCollectionFilterItem(idcashcollection++, day));
                    }
                }
                return cashCollectionFilteringByDay;
            }
        }
        /// <summary>
        /// On first show the filter spinner jumps to position 1, all points of sale; hiding the
        /// panel leaves the current filter in place.
        /// </summary>
        private void OnToggle()
        {
            if (!isFilterOptionsMenuSelected)
            {
                llCashCollectionFilterOptions.Visibility = ViewStates.Visible;
                // Each time the panel is opened, the filter spinner is set back to position 1.
                // That selection goes through the spinner's handler to the adapter's filter.
                spCashCollectionFilterOptions.SetSelection(1);
                isFilterOptionsMenuSelected = true;
            }
            else
            {
                // Gone removes the panel from the layout, not just from view, and leaves the
                // current filter values as they are.
                llCashCollectionFilterOptions.Visibility = ViewStates.Gone;
                isFilterOptionsMenuSelected = false;
            }

        }

    }
}
