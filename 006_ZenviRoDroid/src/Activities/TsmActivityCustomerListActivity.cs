/*
 * Shows the customers reachable by a TSM activity's members, either as a list fragment or as map
 * markers, and lets the user narrow them with a search box or, for audit activities, a filter
 * dialog. OnCreate reads the activity ids from the intent, then StartUp builds customerList from
 * the members' visit plans and loads the list fragment. The search handler, the dialog handlers
 * and the list/map toggle all rewrite FilteredCustomerList and push it to whichever fragment
 * isShowingMap says is on screen. Tapping a map marker checks the activity type, surveys and ids
 * before opening the customer info screen. An Ok result from a started activity closes this one
 * with Ok too.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using CUS;
using PDA;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Fragments;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Tsm;
using ZenviRo.Droid.UI.Dialogs;
using ZenviRo.Droid.UI.Fragments;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SUR;
using TSM;
using Result = Android.App.Result;
using Task = System.Threading.Tasks.Task;
using Visit = PDA.Visit;

namespace ZenviRo.Droid.Activities
{
    [Activity(Label = "@string/TsmActivityCustomerListActivity_Title", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, WindowSoftInputMode = SoftInput.StateHidden)]
    public partial class TsmActivityCustomerListActivity : BaseActivity
    {
        /// <summary>
        /// Request code taken once per instance from the shared counter and used when starting the
        /// finalize screen; OnActivityResult does not compare it, so any Ok result closes this
        /// screen.
        /// </summary>
        int TsmActivityCustomerListActivityRequestCode { get; set; } = GlobalEvents.GetNextRequestCode();

        public const string IdCustomerLongKey = "CustomerVisitsActivityIdCustomerLongKey";


        /// <summary>
        /// True while the map fragment is in the container; it decides which menu toggle is shown
        /// and whether search updates markers or the list.
        /// </summary>
        private bool isShowingMap = false;

        /// <summary>
        /// Intent extra keys read in OnCreate; a missing extra yields -1 rather than null.
        /// </summary>
        public const string IdActivityLong = "IdActivityLong";

        public const string IdActivityTypeLong = "IdActivityTypeLong";

        public const string IdActivityDateLong = "IdActivityDateLong";

        /// <summary>
        /// Holds the key of the newest search keystroke so that older delayed searches can tell
        /// they are stale.
        /// </summary>
        string LastSearchKey = string.Empty;

        int? ActivityRequestCode { get; set; }

        Button btnFinishAuditActivity;

        List<Customer> customerList { get; set; }

        /// <summary>
        /// Ids of customers whose visits on this activity date have answered surveys; handed to the
        /// list fragment.
        /// </summary>
        List<long?> didTsmActivityCustomerIdList { get; set; }

        TsmActivityCustomerListFragment tsmActivityCustomerListFragment;

        /// <summary>
        /// The subset currently shown; set to customerList at start, replaced by search, filter and
        /// reset, and read when markers are built.
        /// </summary>
        List<Customer> FilteredCustomerList { get; set; }

        MapFragmentBase mapFragmentBase;

        long? IdActivity { get; set; }

        long? IdActivityType { get; set; }

        long? IdActivityDate { get; set; }

        TSM.Activity Activity { get; set; }

        AuditCustomerFilterDialog auditCustomerFilterDialog;
        /// <summary>
        /// Creates the dialog on first use and attaches its handlers only then, so repeated Show
        /// calls reuse one instance without stacking handlers.
        /// </summary>
        AuditCustomerFilterDialog AuditCustomerFilterDialog
        {
            get
            {
                if (auditCustomerFilterDialog == null)
                {
                    auditCustomerFilterDialog = new AuditCustomerFilterDialog(IdActivity);
                    auditCustomerFilterDialog.ShowsDialog = true;
                    auditCustomerFilterDialog.FilterApplied += (s, e) =>
                    {
                        // Each chosen filter adds one predicate, and the list is handed to a Where
                        // overload over the full customerList, so a new filter starts from all
                        // customers, not from the previous search result.
                        var tempPredicateList = new List<Func<Customer, bool>>();
                        if (e.IdCustomerList.HasValue)
                        {
                            // Inside this block this local shadows the field and holds customer
                            // list details, while the final Where reaches the field through this.
                            var customerList = CustomerListDetail.RetriveAll(e.IdCustomerList);
                            tempPredicateList.Add(c => customerList.Any(cli => cli.IdCustomer.Equals(c.IdCustomer)));
                        }
                        if (e.IdSHierarchy.HasValue)
                        {
                            // Queries visit plans for each customer every time the predicate runs,
                            // keeping customers that have a plan whose route belongs to the chosen
                            // hierarchy.
                            tempPredicateList.Add(c => VisitPlan.RetriveByIdCustomer(c.IdCustomer).Any(vp => vp.Route.IdHierarchy.Equals(e.IdSHierarchy)));
                        }
                        if (e.IdYHierarchy.HasValue)
                        {
                            tempPredicateList.Add(c => c.IdFormat.Equals(e.IdYHierarchy));
                        }
                        if (e.IdAgent.HasValue)
                        {
                            // The agent is used alone only when no visit dates were chosen; with
                            // dates, it is combined with them in the visit list lookup below.
                            if (e.DtVisitList == null)
                            {
                                var currentAgent = new List<long?>();
                                currentAgent.Add(e.IdAgent);
                                var visitPlans = Customer.RetrieveCustomersOnVp(currentAgent, true);
                                tempPredicateList.Add(c => visitPlans.Any(vp => vp.IdCustomer.Equals(c.IdCustomer)));
                            }
                        }
                        if (e.OnlyCustomersWithCompletedAudit)
                        {
                            tempPredicateList.Add(c => c.FlAudited);
                        }
                        if (e.OnlyCustomersWithCompletedTasks)
                        {
                            var tasks = TSM.TaskCustomer.RetrieveAll();
                            // Tasks are loaded once here, and a customer passes when any of its
                            // tasks has the Done status.
                            tempPredicateList.Add(c => tasks.Any(t => t.IdCustomer.Equals(c.IdCustomer) && t.IdTaskExecutionStatus == ((int)TaskExecutionStatus.Done) && t.IdTaskExecutionStatus != null));
                        }
                        if (e.DtVisitList != null)
                        {
                            // With an agent, customer ids come from that agent's visit list
                            // entries on the dates; without one, they come from all entries on the
                            // dates.
                            var idCustomerList = e.IdAgent != null ? VisitListDetail.RetrieveCustomerIdsWithDate(e.IdAgent, e.DtVisitList) : VisitListDetail.RetrieveCustomerIdsWithDate(e.DtVisitList);
                            tempPredicateList.Add(c => idCustomerList.Contains(c.IdCustomer));
                        }
                        FilteredCustomerList = this.customerList.Where(tempPredicateList);
                        tsmActivityCustomerListFragment.UpdateList(FilteredCustomerList);
                    };
                    // Reset drops every dialog filter, and any search too, by showing the full
                    // customerList again.
                    auditCustomerFilterDialog.Reset += (s, e) =>
                    {
                        FilteredCustomerList = customerList;
                        tsmActivityCustomerListFragment.UpdateList(FilteredCustomerList);
                    };
                }
                return auditCustomerFilterDialog;
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.TsmActivityCustomerList);

            // GetLongExtra returns -1 for absent extras, so these properties hold -1, never null,
            // after this point.
            IdActivity = Intent.GetLongExtra(IdActivityLong, -1);
            IdActivityType = Intent.GetLongExtra(IdActivityTypeLong, -1);
            IdActivityDate = Intent.GetLongExtra(IdActivityDateLong, -1);

            // Loaded before StartUp, which reads its members and type.
            Activity = TSM.Activity.GetInstance(IdActivity);

            StartUp();

        }

        protected override void OnResume()
        {
            base.OnResume();
            // When the ongoing activity date is already past, unfinished work is closed, a sync
            // that forces a data send is started, and this screen is finished.
            if (Global.IsOngoingActivityDatePast)
            {
                Global.FinishUnfinishedActivitiesAndVisits();
                var syncIntent = new Intent(this, typeof(SyncActivity));
                syncIntent.PutExtra("SyncActivity.ForceDataSend", true);
                StartActivity(syncIntent);
                Finish();
            }
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.TsmActivityCustomerListMenu, menu);
            // The search view comes from the menu item's action view; because the menu is rebuilt
            // after every toggle, the handlers are attached to each new view.
            var mnuSvCustomerSearchMenu = menu.FindItem(Resource.Id.mnuSvCustomerSearch);
            var mnuSvCustomerSearch = MenuItemCompat.GetActionView(mnuSvCustomerSearchMenu) as Android.Support.V7.Widget.SearchView;
            mnuSvCustomerSearch.QueryTextChange += MnuSvCustomerSearch_QueryTextChange;
            mnuSvCustomerSearch.QueryTextSubmit += (s, e) =>
            {
                mnuSvCustomerSearch.ClearFocus();
                e.Handled = true;
            };
            // Only the toggle leading away from the current mode is visible; the filter item
            // appears only for audit activities.
            menu.FindItem(Resource.Id.mnuShChangeCustomerScreenToList).SetVisible(isShowingMap);
            menu.FindItem(Resource.Id.mnuShChangeCustomerScreenToMap).SetVisible(!isShowingMap);
            menu.FindItem(Resource.Id.mnuSvFilterData).SetVisible(IdActivityType == (int)ZenviRo.Droid.Library.ActivityType.AuditActivity && IdActivityType != null);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Android.Resource.Id.Home:
                    // Up from the map returns to the list and consumes the event; from the list it
                    // falls through to the base handling.
                    if (mapFragmentBase.IsVisible)
                    {
                        ChangeScreenListOrMap();
                        return true;
                    }
                    break;
                // Both toggle items call the same method, which picks the direction from
                // isShowingMap.
                case Resource.Id.mnuShChangeCustomerScreenToList:
                    ChangeScreenListOrMap();
                    break;
                case Resource.Id.mnuShChangeCustomerScreenToMap:
                    ChangeScreenListOrMap();
                    break;
                case Resource.Id.mnuSvFilterData:
                    ShowFilterDialog();
                    break;
            }
            return base.OnOptionsItemSelected(item);
        }
        public override int? ToolbarIconResourceId
        {
            get
            {
                return Resource.Drawable.IcTsmToolbar;
            }
        }

        public override int? ToolbarBackgroundColorResourceId
        {
            get
            {
                return Resource.Color.ghostwhite;
            }
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // An Ok result, such as one from the finalize screen, is passed on to the caller and
            // closes this screen; other results leave it open.
            if (resultCode == Result.Ok)
            {
                SetResult(Result.Ok);
                Finish();
            }
        }
        void StartUp()
        {
            btnFinishAuditActivity = FindViewById<Button>(Resource.Id.btnFinishAuditActivity);
            btnFinishAuditActivity.Click += (s, e) => StartActivityForResult(typeof(ActivityFinalizeActivity), TsmActivityCustomerListActivityRequestCode);
            // The finalize bar shows only for audit activities with an ongoing activity date that
            // already has customers recorded.
            FindViewById<LinearLayout>(Resource.Id.llFinalizeTsmActivity).Visibility = (IdActivityType == (int)ZenviRo.Droid.Library.ActivityType.AuditActivity && Global.OnGoingActivityDate != null && ActivityDateCustomer.RetriveByActivityDate(Global.OnGoingActivityDate.IdActivityDate).Any()) ? ViewStates.Visible : ViewStates.Gone;
            // Gets all customers in Activity
            var idAgentList = new List<long?>();
            Activity.ActivityMembers.ForEach(acm =>
            {
                // Members with a hierarchy contribute the agent of every visit plan on routes of
                // that hierarchy; others contribute the agent tied to their user, which is null
                // when there is none. The list can hold duplicates, for example when two members
                // cover the same routes.
                if (acm.User.Hierarchy?.IdHierarchy != null)
                {
                    var routes = Route.RetrieveAll().Where(r => r.IdHierarchy == acm.User.IdHierarchy).ToList();
                    idAgentList.AddRange(VisitPlan.RetriveAll().Where(vp => routes.Any(r => r.IdRoute.Equals(vp.IdRoute))).Select(vp => vp.IdAgent).ToList());
                } else
                {
                    idAgentList.Add(Agent.RetrieveByIdUser(acm.IdUser)?.IdAgent);
                }
            });

            // Retrieves customers on VP
            customerList = Customer.RetrieveCustomersOnVp(idAgentList, true);
            // Both fields point to the same list until a search or filter replaces
            // FilteredCustomerList.
            FilteredCustomerList = customerList;

            // Gets Active Visit IdCustomers    
            didTsmActivityCustomerIdList = Visit.RetrieveByActivity(IdActivity, IdActivityDate).Where(v => v.HasAnsweredTsmActivitySurveys).Select(v => v.IdCustomer).ToList();

            // Defines the map
            if (Global.Parameters.IdMapProvider == 3)
            {
                // A provider parameter of 3 selects the Yandex map and any other value uses
                // Google; both get the same constructor flags and marker handler.
                mapFragmentBase = new YandexMapsFragment(false, true);
            }
            else
            {
                mapFragmentBase = new GoogleMapsFragment(false, true);
            }
            mapFragmentBase.MarkerClick += MapFragmentBase_MarkerClick;
            // The list fragment is built once with the initial list and is later refreshed through
            // UpdateList rather than recreated.
            tsmActivityCustomerListFragment = new TsmActivityCustomerListFragment(FilteredCustomerList, didTsmActivityCustomerIdList, IdActivity, IdActivityDate, IdActivityType);

            // Loads list customer fragment
            ChangeFragment(tsmActivityCustomerListFragment);
            if (Global.OnGoingActivityDate != null)
            {
                // A toast names the activity type when an activity date is in progress.
                ControlUtils.ShowToast(this, GetString(ZenviRo.Droid.Library.Resource.String.TsmActivityCustomerListActivity_CurrentActivityDateProgram).With(TSM.ActivityType.GetInstance(Activity.IdActivityType).DsActivityType));
            }
        }

        async void MnuSvCustomerSearch_QueryTextChange(object sender, Android.Support.V7.Widget.SearchView.QueryTextChangeEventArgs e)
        {
            var mnuSvCustomerSearch = sender as Android.Support.V7.Widget.SearchView;

            // The query is read from the sender rather than from the event args.
            var queryText = mnuSvCustomerSearch.Query;

            //throttle search
            string key = Guid.NewGuid().ToString();
            // Throttle example: typing "a" then "b" within 500 ms stores key A, then key B; the
            // "a" call wakes, finds B in LastSearchKey and returns, so only "b" filters. A null
            // query filters at once.
            LastSearchKey = key;

            if (queryText != null)
            {
                await Task.Delay(500);

                if (!string.Equals(LastSearchKey, key))
                    return;
            }

            // The search always starts from the full customerList, dropping any dialog filter, and
            // keeps a customer when any of the four text fields matches.
            FilteredCustomerList = customerList.Where(
                customer => customer.DsCustomer.Like(queryText)
                || customer.DsErpCode.Like(queryText)
                || customer.DsAddress.Like(queryText)
                || customer.DsChannelGroup.Like(queryText)).ToList();

            // Only the visible fragment is refreshed; the other catches up in
            // ChangeScreenListOrMap.
            if (isShowingMap)
            {
                mapFragmentBase.UpdateMarkers(RetrieveMapsObjects(), false);
            }
            else
            {
                tsmActivityCustomerListFragment.UpdateList(FilteredCustomerList);
            }
        }

        private void ChangeFragment(Fragment fragment)
        {
            // Replace swaps the content of the single container, so only one of the list and the
            // map is attached at a time.
            using (var trans = FragmentManager.BeginTransaction())
            {
                trans.Replace(Resource.Id.flCustomerListContainer, fragment);
                trans.Commit();
            }
        }

        void ShowFilterDialog()
        {
            // The dialog is shown through the support fragment manager, while the list and map
            // fragments go through FragmentManager.
            AuditCustomerFilterDialog.Show(SupportFragmentManager, "dialog");
        }

        void ChangeScreenListOrMap()
        {
            // Markers are rebuilt from FilteredCustomerList before the map is attached, and the
            // list is refreshed before it returns, so both reflect the latest search or filter.
            if (!isShowingMap)
            {
                mapFragmentBase.UpdateMarkers(RetrieveMapsObjects(), false);
                ChangeFragment(mapFragmentBase);
            }
            else
            {
                tsmActivityCustomerListFragment.UpdateList(FilteredCustomerList);
                ChangeFragment(tsmActivityCustomerListFragment);
            }

            // The flag flips after the swap, and InvalidateOptionsMenu rebuilds the menu so that
            // the toggle items match the new mode.
            isShowingMap = !isShowingMap;

            InvalidateOptionsMenu();
        }

        List<MapMarkerObject> RetrieveMapsObjects()
        {
            var mapMarkers = new List<MapMarkerObject>();

            // Picks the first visit type whose flag fits the activity type: the audit flag for
            // audit, the certification flag for certification, and the work-with flag for any
            // other type. With no match the id is null, which MarkerClick reports as no surveys.
            var visitType = VisitType.RetrieveAll().FirstOrDefault(vt => (IdActivityType == (int)ZenviRo.Droid.Library.ActivityType.AuditActivity) ? vt.FlAuditVisit : (IdActivityType == (int)ZenviRo.Droid.Library.ActivityType.CertificationActivity) ? vt.FlCertificationVisit : vt.FlWorkwithVisit)?.IdVisitType;

            var customerListDetails = CustomerListDetail.RetriveAll();

            var tasks = TSM.TaskCustomer.RetrieveForDataTransfer();

            var markerNumber = 1;

            // Customers without both coordinates are skipped, and numbers run only over the kept
            // ones: with three customers where the second lacks a latitude, the markers get
            // numbers 1 and 2.
            foreach (var customer in FilteredCustomerList.Where(x => x.MtLatitude != null && x.MtLongitude != null))
            {
                var hasLastVisit = customerListDetails.Any(cld => cld.IdCustomer.Equals(customer.IdCustomer));
                var hasTasks = tasks.Any(t => t.IdCustomer.Equals(customer.IdCustomer) && t.IdTaskExecutionStatus == ((int)TaskExecutionStatus.Done) && t.IdTaskExecutionStatus != null);
                // Being in a customer list detail takes precedence and gives ghostwhite; otherwise
                // a Done task gives red; otherwise no color is set.
                int? colorResource = hasLastVisit ? Resource.Color.ghostwhite : hasTasks ? Resource.Color.red : (int?)null;

                mapMarkers.Add(new MapMarkerObject()
                {
                    Number = markerNumber++,
                    IdCustomer = customer.IdCustomer,
                    Latitude = (double)customer.MtLatitude,
                    Longtitude = (double)customer.MtLongitude,
                    Title = customer.DsCustomer,
                    Snippet = customer.DsSignboard,
                    Description = customer.DsAddress,
                    IdActivity = IdActivity,
                    IdActivityDate = IdActivityDate,
                    IdVisitType = visitType,
                    ColorResourceId = colorResource
                });
            }

            return mapMarkers;
        }

        void MapFragmentBase_MarkerClick(object sender, MapMarkerObject e)
        {
            // Activity types outside the three cases keep -1 and an empty name in the messages.
            var idSurveyType = -1L;
            var pastName = string.Empty;
            switch (IdActivityType)
            {
                case ((int)ZenviRo.Droid.Library.ActivityType.WorkWithActivity):
                    idSurveyType = (int)SUR.SurveyType.Type.WorkWith;
                    pastName = "work with";
                    break;
                case ((int)ZenviRo.Droid.Library.ActivityType.AuditActivity):
                    idSurveyType = (int)SUR.SurveyType.Type.AuditPredefined;
                    pastName = "audit";
                    break;
                case ((int)ZenviRo.Droid.Library.ActivityType.CertificationActivity):
                    idSurveyType = (int)SUR.SurveyType.Type.Certification;
                    pastName = "certification";
                    break;
            }

            // Only audit activities require the customer to have a survey of the audit predefined
            // type; other types go straight to the checks below.
            if (IdActivityType != (int)ZenviRo.Droid.Library.ActivityType.AuditActivity || Customer.GetInstance(e.IdCustomer).Surveys.Any(s => s.IdSurveyType == idSurveyType))
            {
                ActivityRequestCode = Library.GlobalEvents.GetNextRequestCode();
                if (e.IdVisitType == null)
                {
                    ControlUtils.NotificationShow(this, GetString(ZenviRo.Droid.Resource.String.TsmActivityCustomerListActivity_NoSurveys).With(pastName), GetString(ZenviRo.Droid.Resource.String.TsmActivityCustomerListActivity_NoSurveysTitle).With(pastName));
                    return;
                }
                // Catches the -1 that OnCreate stores when the date extra is missing.
                if (e.IdActivityDate == null || e.IdActivityDate < 1)
                {
                    ControlUtils.NotificationShow(this, "An unexpected error occured. Please contact your supervisor!", Resource.String.Error_UnhandledErrorMessage);
                    return;
                }

                // Reached only when a visit type and a positive activity date id exist.
                mapFragmentBase.ShowCustomerInfoScreen(e);
            }
            else
            {
                // Reached for an audit customer without a survey of the required type.
                ControlUtils.NotificationShow(this, GetString(ZenviRo.Droid.Resource.String.TsmActivityCustomerListActivity_FewSurveys).With(pastName), GetString(ZenviRo.Droid.Resource.String.TsmActivityCustomerListActivity_NoSurveysTitle).With(pastName));
            }

        }
    }
}
