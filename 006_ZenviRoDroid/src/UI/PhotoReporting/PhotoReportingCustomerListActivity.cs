/*
 * Shows the customers of the agent's current visit plan for photo reporting, either as a list
 * fragment or as map markers inside one frame. OnCreate builds both fragments, shows the list,
 * loads the customers in the background and runs a first filter pass. Later passes are triggered
 * by the filter dialog, the search box and the map toggle. Each pass reads the shared Filter
 * state, rebuilds FilteredCustomerList and pushes it only to the view currently shown. Tapping a
 * list customer or a map marker opens PhotoReportingActivity for that customer.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using Android.Support.V4.Widget;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using ZenviRo.Droid.Activities;
using System.Collections.Generic;
using System.Linq;
using SUR;
using System.Threading.Tasks;
using System.ComponentModel;
using Android.Text;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.ControlLibrary;
using Android.Content;
using Android.Graphics;
using App = Android.App.Application;
using Android.Provider;
using ZenviRo.Droid.Fragments;
using ZenviRo.Droid.Dialogs;
using ZenviRo.Droid.UI;
using Android.Views.InputMethods;
using Android.Util;
using CUS;
using Android.Support.V4.View;
using Button = Android.Widget.Button;
using EditText = Android.Widget.EditText;
using ImageView = Android.Widget.ImageView;
using RelativeLayout = Android.Widget.RelativeLayout;
using SearchView = Android.Support.V7.Widget.SearchView;

namespace ZenviRo.Droid.UI.PhotoReporting {
    [Activity(WindowSoftInputMode = SoftInput.StateHidden, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation, Label = "@string/PhotoReportingCustomerListActivity_Title")]
    public class PhotoReportingCustomerListActivity : BaseActivity {
        public const string IdCustomerLongKey = nameof(PhotoReportingCustomerListActivity) + "-IdCustomerLongKey";
        const int MAXIMUM_MARKER_COUNT = 99999;
        const int MAXIMUM_CUSTOMER_COUNT = 99999;
        /// <summary>
        /// Debounce window for the search box: a typed query is applied only if no newer keystroke
        /// arrives within this many milliseconds.
        /// </summary>
        const int QUICK_SEARCH_DELAY_IN_MILISECONDS = 650;

        FrameLayout flMainFrame;
        IMenuItem menuShowMap;

        /// <summary>
        /// Shared filter state. The dialog handler and the search handler write to it, and
        /// GetFilteredItems reads it on every pass.
        /// </summary>
        PhotoReportingCustomerListFilter Filter { get; set; } = new PhotoReportingCustomerListFilter();

        bool IsShowingMap { get; set; }

        MapFragmentBase mapFragmentBase;
        CustomerVisitsFragment customerVisitsFragment;

        /// <summary>
        /// Stays null until RetrieveAndSetItems finishes, so the filter pass and the survey lookup
        /// fall back to an empty list.
        /// </summary>
        List<CUS.VisitPlanAndListItem> CustomerList { get; set; }
        List<VisitPlanAndListItem> FilteredCustomerList { get; set; }

        GenericFilterDialog filterDialog;
        /// <summary>
        /// Created lazily on first access and reused afterwards. GetSurveys reads CustomerList when
        /// it is called, so it sees customers loaded after the dialog was built.
        /// </summary>
        GenericFilterDialog FilterDialog {
            get {
                if (filterDialog == null) {
                    var filterOptions = new List<GenericFilterOption>();
                    filterOptions.Add(new GenericFilterOption(FilterOptions.Driver, Droid.Adapters.FilterItemTypes.SingleSelect, Resource.String.GenericFilterDialog_DriverTitle));
                    filterOptions.Add(new GenericFilterOption(FilterOptions.ChainAndFormat, Droid.Adapters.FilterItemTypes.SingleSelect, Resource.String.Generic_ChainAndFormat));
                    filterOptions.Add(new GenericFilterOption(FilterOptions.Survey, Droid.Adapters.FilterItemTypes.SingleSelect, Resource.String.Generic_Surveys));

                    filterDialog = new GenericFilterDialog(filterOptions.ToArray());
                    filterDialog.GetSurveys = () => GetSurveysForFilter(CustomerList ?? new List<CUS.VisitPlanAndListItem>());
                    filterDialog.FilterApplied += async (s, e) => await FilterDialog_FilterApplied(s, e);
                }
                return filterDialog;
            }
        }

        /// <summary>
        /// Each option keeps only its first selected value, and an empty selection clears that
        /// criterion. The refilter runs at once with no debounce.
        /// </summary>
        async Task FilterDialog_FilterApplied (object sender, GenericFilterDialogResult e) {
            Filter.IdUserDriver = e.GetFilterValueByFilterOptions(FilterOptions.Driver)?.FirstOrDefault();
            Filter.IdFormat = e.GetFilterValueByFilterOptions(FilterOptions.ChainAndFormat)?.FirstOrDefault();
            Filter.IdSurvey = e.GetFilterValueByFilterOptions(FilterOptions.Survey)?.FirstOrDefault();
            await FilterCustomersAsync();
        }

        List<long?> VisitPlanIDs { get; set; } = new List<long?>();

        /// <summary>
        /// The layout must be set before SetControlsAndEvents looks up flMainFrame, and StartUp
        /// needs that frame to place the first fragment.
        /// </summary>
        protected async override void OnCreate(Bundle bundle) {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.PhotoReportingCustomerListLayout);
            SetControlsAndEvents();
            await StartUp();
        }

        public override bool OnCreateOptionsMenu(IMenu menu) {
            MenuInflater.Inflate(Resource.Menu.generic_filtered_map_list_menu, menu);
            var mnuSvCustomerSearch = MenuItemCompat.GetActionView(menu.FindItem(Resource.Id.mnuSvCustomerSearch)) as SearchView;
            mnuSvCustomerSearch.QueryTextChange += MnuSvCustomerSearch_QueryTextChange;
            // Submit only closes the keyboard focus and marks the event handled, because filtering
            // already happens on each text change.
            mnuSvCustomerSearch.QueryTextSubmit += (s, e) => {
                mnuSvCustomerSearch.ClearFocus();
                e.Handled = true;
            };
            // Kept so ToggleMapAsync can swap the icon between map and list.
            menuShowMap = menu.FindItem(Resource.Id.mnuShowMap);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item) {
            if ( item.ItemId == Resource.Id.mnuShowMap)
                ToggleMapAsync().GetAwaiter().GetResult();
            else if ( item.ItemId == Resource.Id.mnuFilters)
                FilterDialog.Show(SupportFragmentManager, "Filter_Dialog");
            else if ( item.ItemId == Android.Resource.Id.Home)
                OnBackPressed();
            return base.OnOptionsItemSelected(item);
        }

        public override int? ToolbarIconResourceId { get { return Resource.Drawable.get_photo_toolbar; } }
        public override int? ToolbarBackgroundColorResourceId { get { return Resource.Color.PhotoreportingToolbar; } }

        /// <summary>
        /// Each keystroke stores a new GUID as LastSearchKey, and the pass runs only if the key is
        /// still current after the delay. Example: "a" sets key K1 and "b" sets K2 200 ms later;
        /// when K1's wait ends the current key is K2, so K1's pass returns and only K2's pass
        /// filters. QueryText is stored at once, so any other pass also uses the latest text.
        /// </summary>
        async void MnuSvCustomerSearch_QueryTextChange (object sender, SearchView.QueryTextChangeEventArgs e) {
            var searchView = sender as SearchView;
            var queryKey = Guid.NewGuid().ToString();
            Filter.LastSearchKey = queryKey;
            Filter.QueryText = searchView.Query;
            await FilterCustomersAsync(queryKey);
        }

        void SetControlsAndEvents () {
            flMainFrame = FindViewById<FrameLayout>(Resource.Id.flMainFrame);
        }

        async Task StartUp () {
            var canRequestPhotos = true;
            var showMarkersInDifferentGpsColors = true;

            if ( Global.Parameters.IdMapProvider == 3 ) {
                mapFragmentBase = new YandexMapsFragment(showMarkersInDifferentGpsColors, true);
            } else {
                mapFragmentBase = new GoogleMapsFragment(showMarkersInDifferentGpsColors, true);
            }

            // A marker click carries the customer id of the MapMarkerObject built in
            // RetrieveMapsObjects.
            mapFragmentBase.MarkerClick += (s, e) => {
                ShowPhotoreportingActivity(e.IdCustomer);
            };

            customerVisitsFragment = new CustomerVisitsFragment(canRequestPhotos, showMarkersInDifferentGpsColors, true);
            customerVisitsFragment.ShowCustomerVisitDetail = true;
            // The list is placed first, which matches IsShowingMap starting as false.
            ChangeFragment(customerVisitsFragment);
            customerVisitsFragment.CustomerSelected += (s, e) => {
                ShowPhotoreportingActivity(e);
            };

            await RetrieveAndSetItems();
        }

        /// <summary>
        /// The id is passed as a nullable long extra under PhotoReportingActivity's own key.
        /// </summary>
        void ShowPhotoreportingActivity (long? idCustomer) {
            var i = new Intent(this, typeof(PhotoReportingActivity))
                .PutExtra(PhotoReportingActivity.IdCustomerLongKey, idCustomer);
            StartActivity(i);
        }

        /// <summary>
        /// Replaces whatever occupies flMainFrame. Both fragments are kept in fields, so toggling
        /// reuses the same instances.
        /// </summary>
        void ChangeFragment (Fragment fragment) {
            using ( var tx = FragmentManager.BeginTransaction() ) {
                tx.Replace(Resource.Id.flMainFrame, fragment);
                tx.Commit();
            }
        }

        /// <summary>
        /// The plan's id is added only when the agent has one. Retrieval runs on the thread pool,
        /// and the result is assigned and filtered after the await.
        /// </summary>
        async Task RetrieveAndSetItems () {
            Extension.HideKeyboard(this);
            if ( Global.Agent?.IdVisitPlan != null ) {
                VisitPlanIDs.Add(Global.Agent.IdVisitPlan);
            }
            var items = await Task.Run(() => CUS.VisitPlanAndListItem.RetrieveOnVisitPlanForPhotoReporting(VisitPlanIDs));
            CustomerList = items;
            await FilterCustomersAsync();
        }

        /// <summary>
        /// Only customers with both latitude and longitude become markers, numbered from 1 in list
        /// order. Example: for three filtered customers where the second lacks longitude, the first
        /// and third become markers 1 and 2.
        /// </summary>
        List<MapMarkerObject> RetrieveMapsObjects () {
            var r = new List<MapMarkerObject>();
            var n = 1;

            var items = FilteredCustomerList.Where(fc => fc.Customer != null && fc.Customer.MtLatitude != null && fc.Customer.MtLongitude != null).Take(MAXIMUM_MARKER_COUNT).ToList();
            foreach ( var cust in items ) {
                r.Add(new MapMarkerObject() {
                    Number = n++,
                    IdCustomer = cust.Customer.IdCustomer,
                    IdVisitList = cust.IdVisitList,
                    IdVisitListDetail = cust.IdVisitListDetail,
                    IdVisitType = cust.IdVisitType,
                    FlPlanned = cust.FlPlanned,
                    Latitude = (double)cust.Customer.MtLatitude.Value,
                    Longtitude = (double)cust.Customer.MtLongitude.Value,
                    Title = cust.Customer.DsCustomer,
                    Snippet = cust.Customer.DsSignboard,
                    Description = cust.Customer.DsAddress,
                });
            }
            return r;
        }

        /// <summary>
        /// Only the visible view is refreshed, so ToggleMapAsync refilters after switching to keep
        /// the newly shown view current.
        /// </summary>
        void SetMapOrListItems () {
            if ( IsShowingMap ) {
                var markerObjectList = RetrieveMapsObjects();
                mapFragmentBase.UpdateMarkers(markerObjectList);
            } else
                customerVisitsFragment.RefreshList(FilteredCustomerList);
        }

        /// <summary>
        /// A null key skips the debounce, for passes that are not triggered by typing.
        /// </summary>
        async Task FilterCustomersAsync() => await FilterCustomersAsync(null);
        async Task FilterCustomersAsync (string searchKey) {
            if ( searchKey != null ) {
                await Task.Delay(QUICK_SEARCH_DELAY_IN_MILISECONDS);
                if ( !string.Equals(Filter.LastSearchKey, searchKey) )
                    return;
            }
            // The query is run once here, after the text-search delay check. The toast count
            // reflects the capped result.
            FilteredCustomerList = GetFilteredItems().ToList();
            ControlUtils.ShowToast(this, $"{FilteredCustomerList.Count} items listed");
            SetMapOrListItems();
        }

        /// <summary>
        /// Criteria are combined with AND. When the filter is empty, every loaded item passes, up
        /// to the cap.
        /// </summary>
        IEnumerable<VisitPlanAndListItem> GetFilteredItems () {
            IEnumerable<VisitPlanAndListItem> r = CustomerList ?? Enumerable.Empty<VisitPlanAndListItem>();
            if ( !Filter.IsEmpty ) {
                if ( Filter.IdUserDriver.HasValue ) {
                    // The driver's customer ids are fetched once per pass, not once per item.
                    var customerIds = VisitPlanDetail.RetrieveCustomerIdsAcordingToUser(Filter.IdUserDriver);
                    r = r.Where(fi => customerIds.Contains(fi.IdCustomer));
                }

                // The chain-and-format selection is compared against the customer's IdChain.
                if ( Filter.IdFormat.HasValue )
                    r = r.Where(fi => fi.Customer.IdChain.Equals(Filter.IdFormat));

                if ( Filter.IdSurvey.HasValue ) {
                    var customerIds = InvolvedSurvey.RetrieveInvolvedCustomersToSurvey(Filter.IdSurvey);
                    r = r.Where(fi => customerIds.Contains(fi.IdCustomer));
                }

                // An item matches if any of the four text fields matches the query through Like.
                if ( !string.IsNullOrWhiteSpace(Filter.QueryText) )
                    r = r.Where(c => c.Customer.DsCustomer.Like(Filter.QueryText) || c.Customer.DsErpCode.Like(Filter.QueryText) || c.Customer.DsAddress.Like(Filter.QueryText) || c.Customer.DsChannelGroup.Like(Filter.QueryText));
            }
            // The cap applies whether or not any criterion is set.
            r = r.Take(MAXIMUM_CUSTOMER_COUNT);
            return r;
        }

        /// <summary>
        /// IsShowingMap is flipped after the fragment swap and before the refilter, so
        /// SetMapOrListItems targets the view just shown.
        /// </summary>
        async Task ToggleMapAsync() {
            if ( !IsShowingMap ) {
                ChangeFragment(mapFragmentBase);
                menuShowMap.SetIcon(Resource.Drawable.write_list);
            } else {
                ChangeFragment(customerVisitsFragment);
                menuShowMap.SetIcon(Resource.Drawable.change_to_map);
            }
            IsShowingMap = !IsShowingMap;
            await FilterCustomersAsync();
        }

        IEnumerable<Droid.Adapters.FilterSubItem> GetSurveysForFilter (List<CUS.VisitPlanAndListItem> customerList) {
            var r = new List<Droid.Adapters.FilterSubItem>();
            // Only surveys involving at least one loaded customer are offered. Grouping by
            // IdSurvey lists each survey once, using the first row's id and description.
            foreach ( var survey in InvolvedSurvey.RetrieveAll().Where( s => customerList.Any( c => c.IdCustomer == s.IdCustomer )).GroupBy( s => s.IdSurvey ) ) {
                r.Add(new Droid.Adapters.FilterSubItem(survey.FirstOrDefault()?.IdSurvey, survey.FirstOrDefault()?.DsSurvey));
            }
            return r;
        }

    }

    /// <summary>
    /// Holds the criteria from the filter dialog and the search box, plus the key of the most
    /// recent keystroke.
    /// </summary>
    class PhotoReportingCustomerListFilter {

        public string QueryText { get; set; }
        public long? IdUserDriver { get; set; }
        public long? IdFormat { get; set; }
        public long? IdSurvey { get; set; }

        /// <summary>
        /// True only when no criterion is set. A query of only whitespace counts as unset, matching
        /// the check in GetFilteredItems.
        /// </summary>
        public bool IsEmpty {
            get {
                if ( !string.IsNullOrWhiteSpace(QueryText) )
                    return false;
                if ( IdUserDriver.HasValue )
                    return false;
                if ( IdFormat.HasValue )
                    return false;
                if ( IdSurvey.HasValue )
                    return false;
                return true;
            }
        }

        /// <summary>
        /// Overwritten on every keystroke and compared after the debounce delay to drop outdated
        /// searches.
        /// </summary>
        public string LastSearchKey = string.Empty;
    }

    /// <summary>
    /// A plain carrier of photo and thumbnail URLs with their survey and question text, with no
    /// behaviour of its own.
    /// </summary>
    public class PhotoSliderDataHolder {
        public string PhotoUrl { get; set; }
        public string ThumbnailUrl { get; set; }
        public string Survey { get; set; }
        public string Question { get; set; }
    }
}
