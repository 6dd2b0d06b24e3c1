/*
 * Shows the agent's customers as a list or as map markers and lets the user switch between the two
 * views in flVisits. RetrieveAndSetItems loads CustomerList according to ListType (visit list for
 * a date, visit plan, other routes' plans, or customer selection). FilterCustomers narrows that
 * list by search text and weekday into FilteredCustomerList, and SetMapOrListItems pushes the
 * result to whichever fragment isShowingMap says is visible. Filter, ListType, VisitListDate and
 * isShowingMap are shared by all handlers. SetControlsAndEvents must run before StartUp, because
 * StartUp reads the view fields it assigns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SearchView = Android.Support.V7.Widget.SearchView;
using DatePickerDialog = ZenviRo.Droid.Dialogs.DatePickerDialog;


using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Dialogs;
using ZenviRo.Droid.Fragments;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.Transfer;
using ZenviRo.Droid.UI.Order;

namespace ZenviRo.Droid.Activities
{
    [Activity(WindowSoftInputMode = SoftInput.StateHidden, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation, Label = "@string/CustomerVisitsActivity_VisitPlanTitle")]
    public partial class CustomerVisitsActivity : BaseActivity
    {
        private RadioGroup rgVisitType;
        private RadioButton rbVP;
        private RadioButton rbVL;
        private RadioButton rbManager;
        private FrameLayout flVisits;
        private ImageButton ibSwitchMap;
        private LinearLayout llVisitDate;
        private TextView tvVisitDate;
        private LinearLayout llVisitsBar;
        private IMenuItem menuFinishDay;
        private TELREVIOSpinner spCustomerVisitDay;

        /// <summary>
        /// Intent extra key names. IdCustomerLongKey carries the chosen customer back in the result
        /// intent.
        /// </summary>
        public const string FlModeCustomerSelectionBooleanKey = "CustomerVisitsActivityFlModeCustomerSelectionBooleanKey";
        public const string FlModeTakeOrderWithoutVisitBooleanKey = "CustomerVisitsActivityFlModeTakeOrderWithoutVisitBooleanKey";
        public const string IdCustomerLongKey = "CustomerVisitsActivityIdCustomerLongKey";
        public const string IdUserLongKey = "CustomerVisitsActivityIdUserLongKey";

        /// <summary>
        /// True while the map fragment occupies flVisits. It decides whether SetMapOrListItems
        /// feeds the map or the list.
        /// </summary>
        private bool isShowingMap;

        /// <summary>
        /// Used for the visit date label, which is then upper-cased.
        /// </summary>
        private static readonly string DATE_FORMAT = "dd MMM yyyy";

        private MapFragmentBase mapFragmentBase;
        private CustomerVisitsFragment customerVisitsFragment;
        /// <summary>
        /// Backing field for CustomerFilteringByDay, built on first access.
        /// </summary>
        private List<CashCollectionFilterItem> customerFilteringByDay;

        private long? IdUser { get; set; }
        private ListType ListType { get; set; }
        private bool OpenedAsCustomerSelection { get; set; }
        private bool OpenedAsTakeOrderWithoutVisit { get; set; }
        private List<CUS.VisitPlanAndListItem> CustomerList { get; set; }
        private List<CUS.VisitPlanAndListItem> FilteredCustomerList { get; set; }
        /// <summary>
        /// Starts empty. The visit list and the list fragment use only its first entry, which is
        /// null while it is empty.
        /// </summary>
        private List<long?> VisitPlanIDs { get; set; } = new List<long?>();
        /// <summary>
        /// Defaults to today, and only the date picker changes it.
        /// </summary>
        private DateTime VisitListDate { get; set; } = DateTime.Today;
        /// <summary>
        /// Builds one item per day name in the resource array, with ids counting up from 1. For
        /// example, an array of seven names gives ids 1 to 7.
        /// </summary>
        private List<CashCollectionFilterItem> CustomerFilteringByDay
        {
            get
            {
                if (customerFilteringByDay == null)
                {
                    long itemId = 1;
                    customerFilteringByDay = new List<CashCollectionFilterItem>();

                    foreach (var name in Resources.GetStringArray(Resource.Array.CustomerVisitsActivity_DaysInWeekList).ToList())
                    {
                        customerFilteringByDay.Add(new CashCollectionFilterItem(itemId++, name));
                    }
                }
                return customerFilteringByDay;
            }
        }

        /// <summary>
        /// Shared by the search view and the day spinner, so each keeps the other's criterion when
        /// it re-filters.
        /// </summary>
        private CustomerVisitFilter Filter { get; set; } = new CustomerVisitFilter();

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.CustomerVisitsActivity_Menu, menu);

            IMenuItem mnuSearchCustomer = menu.FindItem(Resource.Id.mnuSearchCustomer);
            // The search action view raises live filtering on each text change.
            var mnuSvCustomerSearch = MenuItemCompat.GetActionView(mnuSearchCustomer) as SearchView;
            mnuSvCustomerSearch.QueryTextChange += MnuSvCustomerSearch_QueryTextChange;

            // Submitting only drops the keyboard focus and marks the event handled, because
            // filtering already ran as the text changed.
            mnuSvCustomerSearch.QueryTextSubmit += (s, e) =>
            {
                mnuSvCustomerSearch.ClearFocus();
                e.Handled = true;
            };

            // Kept so later radio or date changes can update its visibility.
            // ChangeFinishDayButtonVisible returns early until this is set.
            menuFinishDay = menu.FindItem(Resource.Id.mnuFinishDay);
            ChangeFinishDayButtonVisible();

            return base.OnCreateOptionsMenu(menu);
        }

        private void MnuSvCustomerSearch_QueryTextChange(object sender, SearchView.QueryTextChangeEventArgs e)
        {
            var searchView = sender as SearchView;
            // Stores the current query text, then re-filters the loaded list without reloading it.
            Filter.QueryText = searchView.Query;
            FilterCustomers();
        }
        private void FilterCustomers()
        {
            // With no text and no day (null or 0), the full list is used. This assigns the same
            // list instance, not a copy.
            if (string.IsNullOrEmpty(Filter.QueryText) && (Filter.DayIndex ?? 0) == 0)
            {
                FilteredCustomerList = CustomerList;
            }
            else if (OpenedAsCustomerSelection)
            {
                FilteredCustomerList = CustomerList.Where(customer =>
                                            customer.Customer.DsCustomer.Like(Filter.QueryText) ||
                                            customer.Customer.DsTitle.Like(Filter.QueryText) ||
                                            customer.Customer.DsErpCode.Like(Filter.QueryText) ||
                                            customer.Customer.DsAddress.Like(Filter.QueryText) ||
                                            customer.Customer.DsChannelGroup.Like(Filter.QueryText)).ToList();
            }
            else
            {
                // Both conditions must hold. Empty text passes the text test, and a day index of
                // null or 0 passes the day test. For example, DayIndex 3 with an empty query keeps
                // only customers whose IsOnDay(3) is true.
                FilteredCustomerList = CustomerList.Where(customer =>
                                                        (string.IsNullOrEmpty(Filter.QueryText) ||
                                                        customer.Customer.DsCustomer.Like(Filter.QueryText) ||
                                                        customer.Customer.DsTitle.Like(Filter.QueryText) ||
                                                         customer.Customer.DsErpCode.Like(Filter.QueryText) ||
                                                         customer.Customer.DsAddress.Like(Filter.QueryText) ||
                                                         customer.Customer.DsChannelGroup.Like(Filter.QueryText)) &&
                                                        (Filter.DayIndex == null ||
                                                        Filter.DayIndex == 0 ||
                                                        customer.IsOnDay(Filter.DayIndex ?? 0))).ToList();
            }

            // Refreshes the visible fragment, so every filter change shows up at once.
            SetMapOrListItems();
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Both handled items still fall through to the base implementation.
            if (item.ItemId == Resource.Id.mnuFinishDay)
            {
                FinishDay();
            }
            else if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
            }

            return base.OnOptionsItemSelected(item);
        }

        public override int? ToolbarIconResourceId => Resource.Drawable.icon_bottom_sale_val;

        public override int? ToolbarBackgroundColorResourceId => Resource.Color.rFioBlue;

        private void SetControlsAndEvents()
        {
            rgVisitType = FindViewById<RadioGroup>(Resource.Id.rgVisitType);

            // The three radio buttons select the list type in rgVisitType_CheckedChange.
            rbVL = FindViewById<RadioButton>(Resource.Id.rbVL); //VisitList
            rbVP = FindViewById<RadioButton>(Resource.Id.rbVP); //VisitPlan
            rbManager = FindViewById<RadioButton>(Resource.Id.rbManager); //Manager

            flVisits = FindViewById<FrameLayout>(Resource.Id.flVisits);

            ibSwitchMap = FindViewById<ImageButton>(Resource.Id.ibSwitchMap);

            llVisitDate = FindViewById<LinearLayout>(Resource.Id.llVisitDate);
            tvVisitDate = FindViewById<TextView>(Resource.Id.tvVisitDate);

            llVisitsBar = FindViewById<LinearLayout>(Resource.Id.llVisitsBar);

            llVisitsBar = FindViewById<LinearLayout>(Resource.Id.llVisitsBar);
            spCustomerVisitDay = FindViewById<TELREVIOSpinner>(Resource.Id.spCustomerVisitDay);
            // The selected position becomes DayIndex, and FilterCustomers treats 0 as no day
            // filter. This reloads the whole list rather than only re-filtering it. Once DayIndex
            // has any value, every later RetrieveAndSetItems goes through FilterCustomers.
            spCustomerVisitDay.ItemSelectedNew += (sender, e) =>
            {
                var spinner = (TELREVIOSpinner)sender;

                Filter.DayIndex = e.Position;

                RetrieveAndSetItems();
            };
            rgVisitType.CheckedChange += rgVisitType_CheckedChange;
            ibSwitchMap.Click += ibSwitchMap_Click;
            llVisitDate.Click += llVisitDate_Click;
        }

        private void StartUp()
        {
            // The Manager option appears only when the agent has a route, that route may see
            // others, some route allows being seen, and at least one other-route visit plan
            // actually exists.
            rbManager.Visibility = Global.Agent?.Route?.IdRoute.HasValue == true
                && Global.Agent.Route.FlCanSeeOthers
                && CUS.Route.RetrieveAll().Any(r => r.FlOthersCanSee)
                && CUS.VisitPlanAndListItem.RetrieveVisitPlansOfOtherRoutes(Global.Agent.IdAgent).Any()
                    ? ViewStates.Visible
                    : ViewStates.Gone;

            // A provider value of 3 selects the Yandex fragment, and any other value selects
            // Google. Both share MapFragmentBase, so the rest of the activity is
            // provider-agnostic.
            if (Global.Parameters.IdMapProvider == 3)
            {
                mapFragmentBase = new YandexMapsFragment(OpenedAsTakeOrderWithoutVisit, true);
            }
            else
            {
                mapFragmentBase = new GoogleMapsFragment(OpenedAsTakeOrderWithoutVisit, true);
            }
            mapFragmentBase.MarkerClick += MapFragmentBase_MarkerClick;

            // The list fragment is shown first. The map only replaces it through
            // ibSwitchMap_Click.
            customerVisitsFragment = new CustomerVisitsFragment(OpenedAsCustomerSelection, OpenedAsTakeOrderWithoutVisit, false);

            ChangeFragment(customerVisitsFragment);

            // Selection mode hides the visit bar, loads immediately, and returns the tapped
            // customer with an Ok result, using 0 when its id is null, then closes.
            if (OpenedAsCustomerSelection)
            {
                llVisitsBar.Visibility = ViewStates.Gone;
                ListType = ListType.CustomerSelection;
                RetrieveAndSetItems();

                customerVisitsFragment.CustomerSelected += (s, e) =>
                {
                    SetResult(Result.Ok, new Intent().PutExtra(IdCustomerLongKey, e ?? 0));
                    Finish();
                };
            }
            else
            {
                // This branch does not call RetrieveAndSetItems itself. The visit list is loaded
                // through the radio group's change handler.
                rbVL.Checked = true;
                ListType = ListType.VisitList;
                tvVisitDate.Text = this.VisitListDate.ToString(DATE_FORMAT).ToUpper();
            }

            // Spinner ids come from IdCashCollectionFilterItem (null becomes 0), and the labels
            // come from DsCashCollectionFilterItem, plus an extra all-items label.
            var spinnerAdapter = new GenericSpinnerAdapter<CashCollectionFilterItem>(this, t => t.IdCashCollectionFilterItem ?? 0,
                r => r.DsCashCollectionFilterItem, GetString(Resource.String.Generic_AllComboItem));
            spinnerAdapter.Items.ReplaceAllExistingItems(CustomerFilteringByDay, true);
            spinnerAdapter.ViewTextColor = Color.White;
            spCustomerVisitDay.Adapter = spinnerAdapter;
        }

        /// <summary>
        /// Reloads CustomerList for the current ListType and sets the matching title. The default
        /// branch, reached in customer selection mode, calls RetrieveOnVisitPlan with false, where
        /// the visit plan branch passes true.
        /// </summary>
        private void RetrieveAndSetItems()
        {
            // The keyboard is hidden first, since a reload can follow a search or spinner
            // interaction.
            this.HideKeyboard();

            switch (ListType)
            {
                case ListType.VisitList:
                    {
                        Title = GetString(Resource.String.CustomerVisitsActivity_MessageOverdue);
                        // Only the first visit plan id and the chosen date select the visit list.
                        CustomerList = CUS.VisitPlanAndListItem.RetrieveOnVisitList(VisitPlanIDs.FirstOrDefault(), VisitListDate);
                    }
                    break;
                case ListType.VisitPlan:
                    {
                        Title = GetString(Resource.String.CustomerVisitsActivity_VisitPlanTitle);
                        CustomerList = CUS.VisitPlanAndListItem.RetrieveOnVisitPlan(VisitPlanIDs, true);
                    }
                    break;
                case ListType.Manager:
                    {
                        Title = GetString(Resource.String.CustomerVisitsActivity_RoutesTitle);
                        // The same query StartUp uses to decide whether the Manager option is
                        // shown.
                        CustomerList = CUS.VisitPlanAndListItem.RetrieveVisitPlansOfOtherRoutes(Global.Agent.IdAgent);
                    }
                    break;
                default:
                    {
                        Title = GetString(Resource.String.CustomerVisitsActivity_VisitPlanTitle);
                        CustomerList = CUS.VisitPlanAndListItem.RetrieveOnVisitPlan(VisitPlanIDs, false);
                    }
                    break;
            }

            // With text or any day value, FilterCustomers builds the filtered list and refreshes
            // the fragment itself, so the call below refreshes it a second time. Otherwise a copy
            // of the full list is used.
            if (!string.IsNullOrWhiteSpace(Filter.QueryText) || Filter.DayIndex.HasValue == true)
            {
                FilterCustomers();
            }
            else
            {

                FilteredCustomerList = new List<CUS.VisitPlanAndListItem>(CustomerList);
            }

            SetMapOrListItems();
        }

        /// <summary>
        /// Creates a marker only for customers that have both latitude and longitude. Numbers run
        /// consecutively over the included customers only. For example, with three customers where
        /// the middle one lacks a latitude, the markers are numbered 1 and 2.
        /// </summary>
        private List<MapMarkerObject> RetrieveMapsObjects()
        {
            List<MapMarkerObject> customerMapsObjects = new List<MapMarkerObject>();
            var number = 1;
            foreach (var Customer in FilteredCustomerList.Where(x => x.Customer != null && x.Customer.MtLatitude.HasValue && x.Customer.MtLongitude.HasValue))
            {
                customerMapsObjects.Add(new MapMarkerObject()
                {
                    Number = number++,
                    IdCustomer = Customer.Customer.IdCustomer,
                    IdVisitList = Customer.IdVisitList,
                    IdVisitListDetail = Customer.IdVisitListDetail,
                    IdVisitType = Customer.IdVisitType,
                    FlPlanned = Customer.FlPlanned,
                    Latitude = (double)Customer.Customer.MtLatitude.Value,
                    Longtitude = (double)Customer.Customer.MtLongitude.Value,
                    Title = Customer.Customer.DsCustomer,
                    Snippet = Customer.Customer.DsSignboard,
                    Description = Customer.Customer.DsAddress
                });
            }

            return customerMapsObjects;
        }

        /// <summary>
        /// Sends FilteredCustomerList to the current view only. The hidden fragment stays stale
        /// until the next switch, and ibSwitchMap_Click reloads it then.
        /// </summary>
        private void SetMapOrListItems()
        {
            if (isShowingMap)
            {
                var markerObjectList = RetrieveMapsObjects();
                // The second argument tells the map whether it is showing a dated visit list.
                mapFragmentBase.UpdateMarkers(markerObjectList, ListType == ListType.VisitList);
            }
            else
            {
                // The list fragment also gets the visit date and first plan id, which apply when
                // the list type is VisitList.
                customerVisitsFragment.RefreshList(FilteredCustomerList, ListType == ListType.VisitList, VisitListDate, VisitPlanIDs.FirstOrDefault());
            }
        }

        /// <summary>
        /// After confirmation, the checks run in a fixed order. Postponed orders send the user to
        /// the postponed orders screen. Otherwise any unsent data only shows a notice and closes.
        /// Only when neither applies is the agent's day marked finished and saved.
        /// </summary>
        private void FinishDay()
        {
            ControlUtils.ConfirmShow(this, Resources.GetString(Resource.String.CustomerVisitsActivity_FinishDayDescription), () =>
            {
                if (ORD.Order.RetrievePostponed().Any())
                {
                    ControlUtils.NotificationShow(this,
                        Resources.GetString(Resource.String.CustomerVisitsActivity_FinishDayPostponedMessage),
                        Resource.String.Generic_OkButton,
                        () =>
                        {
                            Finish();
                            StartActivity(new Intent(this, typeof(PostponedOrdersActivity)));
                        });
                }
                else if (DataManager.IsDatabaseContainsUnsentData())
                {
                    ControlUtils.NotificationShow(this, Resource.String.CustomerVisitsActivity_FinishDayIncompleteDataMessage, Resource.String.Generic_OkButton, () => Finish());
                }
                else
                {
                    CUS.Agent agent = CUS.Agent.GetInstance(Global.Agent.IdAgent);
                    agent.FlDayFinished = true;
                    agent.Save();

                    // Reloads the agent so Global.Agent sees the new FlDayFinished value that
                    // ChangeFinishDayButtonVisible checks.
                    Global.UserInfo.ReloadAgent();

                    ControlUtils.NotificationShow(this, Resources.GetString(Resource.String.CustomerVisitsActivity_FinishDayNotification), Resource.String.Generic_CloseButton, () => Finish());
                }
            });
        }

        /// <summary>
        /// Shows the finish day item only when the agent exists and FlDayFinished is set and false.
        /// The agent's last visit list day must also equal the selected date, the visit list radio
        /// must be checked, and the activity must not be in selection or take-order-without-visit
        /// mode.
        /// </summary>
        private void ChangeFinishDayButtonVisible()
        {
            if (menuFinishDay == null)
            {
                return;
            }

            menuFinishDay.SetVisible(true);

            if (Global.Agent != null)
            {
                if (Global.Agent.FlDayFinished.HasValue == false ||
                     Global.Agent.FlDayFinished.Value ||
                     Global.Agent.DtLastVisitListDay.GetValueOrDefault().Date != VisitListDate.Date ||
                      rbVL.Checked == false ||
                      OpenedAsCustomerSelection ||
                      OpenedAsTakeOrderWithoutVisit)
                {
                    menuFinishDay.SetVisible(false);
                }
            }
            else
            {
                menuFinishDay.SetVisible(false);
            }
        }

        /// <summary>
        /// Replaces whatever fragment is in flVisits. CommitAllowingStateLoss lets the swap commit
        /// even after the activity state has been saved.
        /// </summary>
        private void ChangeFragment(Android.App.Fragment fragment)
        {
            using (FragmentTransaction transaction = FragmentManager.BeginTransaction())
            {
                transaction.Replace(Resource.Id.flVisits, fragment);
                transaction.CommitAllowingStateLoss();
            }
        }

        /// <summary>
        /// Opens a picker preset to the current visit date. Confirming it goes to OnDateSet.
        /// </summary>
        private void llVisitDate_Click(object sender, EventArgs e)
        {
            var dialog = new DatePickerDialog("Date Picker", VisitListDate);
            dialog.OkClicked += (ss, selectedDate) => OnDateSet(selectedDate);
            dialog.Show(SupportFragmentManager, "DatePickerDialog");
        }

        /// <summary>
        /// The date row is visible only for the visit list. When no radio is checked, nothing
        /// reloads, but the finish day item is still re-evaluated. The method never reads sender or
        /// e, which is why ibSwitchMap_Click can pass nulls.
        /// </summary>
        private void rgVisitType_CheckedChange(object sender, RadioGroup.CheckedChangeEventArgs e)
        {
            if (rbVL.Checked)
            {
                llVisitDate.Visibility = ViewStates.Visible;
                ListType = ListType.VisitList;
                RetrieveAndSetItems();
            }
            else if (rbVP.Checked)
            {
                llVisitDate.Visibility = ViewStates.Gone;
                ListType = ListType.VisitPlan;
                RetrieveAndSetItems();
            }
            else if (rbManager.Checked)
            {
                llVisitDate.Visibility = ViewStates.Gone;
                ListType = ListType.Manager;
                RetrieveAndSetItems();
            }
            ChangeFinishDayButtonVisible();
        }

        /// <summary>
        /// Swaps the fragment and its icon, then flips isShowingMap before re-running the radio
        /// handler. That order makes the reload fill the newly shown fragment.
        /// </summary>
        private void ibSwitchMap_Click(object sender, EventArgs e)
        {
            if (!isShowingMap)
            {
                ChangeFragment(mapFragmentBase);
                ibSwitchMap.SetImageResource(Resource.Drawable.icon_top_list);
            }
            else
            {
                ChangeFragment(customerVisitsFragment);
                ibSwitchMap.SetImageResource(Resource.Drawable.icon_top_map);
            }
            isShowingMap = !isShowingMap;
            rgVisitType_CheckedChange(null, null);
        }

        /// <summary>
        /// A marker tap is passed straight back to the map fragment to show that customer's
        /// details.
        /// </summary>
        private void MapFragmentBase_MarkerClick(object sender, MapMarkerObject e)
        {
            mapFragmentBase.ShowCustomerInfoScreen(e);
        }

        /// <summary>
        /// Picking a date forces the visit list type without touching the radios, then reloads. The
        /// finish day item is re-evaluated because it depends on the selected date.
        /// </summary>
        private void OnDateSet(DateTime date)
        {
            VisitListDate = date;
            tvVisitDate.Text = this.VisitListDate.ToString(DATE_FORMAT).ToUpper();
            ListType = ListType.VisitList;
            RetrieveAndSetItems();

            ChangeFinishDayButtonVisible();
        }


        /// <summary>
        /// Holds the search text and the selected spinner position used by FilterCustomers.
        /// </summary>
        public class CustomerVisitFilter
        {
            public string QueryText { get; set; }
            public int? DayIndex { get; set; }
        }

        private object locationChangedLock = new object();

        /// <summary>
        /// Id and label pair used as the day spinner items.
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
    }
}
