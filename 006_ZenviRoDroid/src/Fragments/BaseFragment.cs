/*
 * Shows a dashboard grid of menu tiles and opens the matching screen when a tile is tapped. The
 * grid holds either general user operations or operations for the customer currently being
 * visited, depending on CurrentFragmentType. OnCreateView builds the adapter over DashboardItems.
 * OnActivityCreated then finds the views, attaches that adapter and subscribes to events. Every
 * OnResume rebuilds the tile list and, in user mode with a visit under way, shows a customer strip
 * with a live elapsed-time counter. A visit-finalized event only sets a flag; the next OnResume
 * hides the strip and clears the visit start time.
 */
using Android.App;
using Android.Content.Res;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System;
using System.Linq;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Adapters;
using System.Collections.Generic;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.UI;
using CUS;
using Android.Content;
using ZenviRo.Droid.Activities;
using ZenviRo.Droid.UI.Reporting;
using TSM;
using ZenviRo.Droid.UI.CashCollection;
using ZenviRo.Droid.UI.Activities;
using System.Threading.Tasks;
using ZenviRo.Droid.UI.Order;
using PRM;
using ZenviRo.Droid.UI.Vdoc;
using ZenviRo.Droid.TradeEquipment;
using MEM;
using Task = System.Threading.Tasks.Task;

namespace ZenviRo.Droid.Fragments
{
    /// <summary>
    /// Subclasses can override RefreshDashboard, and they reach the tile list and its adapter
    /// through the protected properties.
    /// </summary>
    public class BaseFragment : V4FragmentBase
    {
        private LinearLayout llMain { get; set; }

        private LinearLayout llVisitedCustomer { get; set; }

        private RecyclerView rcvDashboard { get; set; }

        protected DashboardItemAdapter DashboardAdapter { get; set; }

        private RecyclerViewSpacesItemDecoration ItemDecorator { get; set; }

        /// <summary>
        /// The adapter is built over this list, and RefreshDashboard clears and refills it in place
        /// rather than replacing it, so the adapter and the list must keep referring to the same
        /// instance.
        /// </summary>
        protected List<DashboardItemData> DashboardItems { get; set; } = new List<DashboardItemData>();

        /// <summary>
        /// Chooses both the tile set and how a tapped position is read: as a UserOperations value
        /// or as a CustomerOperations value.
        /// </summary>
        public FragmentTypes CurrentFragmentType { get; set; }

        /// <summary>
        /// Start time of the ongoing visit, used by the timer loop; setting it to null makes the
        /// loop exit on its next check.
        /// </summary>
        private DateTime? VisitDate { get; set; }

        /// <summary>
        /// Background loop that rewrites the visit timer text about once a second while VisitDate
        /// has a value and the fragment is attached.
        /// </summary>
        private Task VisitTimerTask { get; set; }

        /// <summary>
        /// Set by the global visit-finalized event and cleared in OnResume, so the reset of the
        /// visit strip is deferred until the fragment is shown again.
        /// </summary>
        private bool VisitFinalized { get; set; }

        private TextView txvCustomerTitle { get; set; }

        private TextView txvCustomerChannel { get; set; }

        private TextView txvVisitTimer { get; set; }

        public BaseFragment()
        {
            // Defaults to the user menu; a caller must change this before the first OnResume for
            // the fragment to show customer operations instead.
            CurrentFragmentType = FragmentTypes.UserOperation;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Created here, before SetControlsAndEvents runs in OnActivityCreated, because that
            // method attaches this adapter to the RecyclerView and subscribes to its click event.
            DashboardAdapter = new DashboardItemAdapter(DashboardItems);

            var view = inflater.Inflate(Resource.Layout.fragment_dashboard, null);

            return view;
        }

        public override void OnActivityCreated(Bundle savedInstanceState)
        {
            base.OnActivityCreated(savedInstanceState);

            // Runs here rather than in OnCreateView because it looks controls up through the
            // fragment's View property, which is only set once OnCreateView has returned.
            SetControlsAndEvents();
        }

        public override void OnResume()
        {
            base.OnResume();
            // Consumes the flag raised while the fragment was in the background.
            if (VisitFinalized)
            {
                VisitFinalized = false;
                // With VisitDate null, the timer loop's while condition fails on its next pass, so
                // the counter stops updating.
                VisitDate = null;
                llVisitedCustomer.Visibility = ViewStates.Gone;
                VisitTimerTask?.Dispose();
            }
            // Runs on every resume, so tiles and the visit strip reflect the latest global visit
            // state after any screen opened from here closes.
            RefreshDashboard();
        }

        public override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            // Swaps the grid between 4 and 6 columns when the configuration change reaches this
            // fragment without the activity being recreated.
            ChangeDashboardColumn();
        }

        /// <summary>
        /// The int argument is the tapped item's operation code, and the same number means
        /// different operations depending on CurrentFragmentType.
        /// </summary>
        private void DashboardAdapter_DashboardItemClick(object sender, int e)
        {
            // Ignores a tap that ControlUtils reports as a double click, so one gesture does not
            // start the same screen twice.
            if (ControlUtils.IsDoubleClicked())
            {
                return;
            }

            if (this.CurrentFragmentType == FragmentTypes.UserOperation)
            {
                switch ((UserOperations)e)
                {
                    case UserOperations.VisitStart:
                        var intent = new Intent(Activity, typeof(CustomerVisitsActivity));
                        StartActivity(intent);
                        break;
                    case UserOperations.VisitFinalize:
                        {
                            this.CheckAndStartVisitFinalizeActivity();
                        }
                        break;
                    case UserOperations.Reports:
                        StartActivity(new Intent(Activity, typeof(ReportListActivity)));
                        break;
                    case UserOperations.Messages:
                        // Passes the agent id, or 0 when the agent has none, under the key the
                        // messages screen reads.
                        StartActivity(new Intent(Activity, typeof(MessagesActivity)).PutExtra("messages_id_agent_key", Global.Agent.IdAgent.GetValueOrDefault()));
                        break;
                    case UserOperations.Update:
                        StartActivity(new Intent(Activity, typeof(VersionUpgradeActivity)));
                        break;
                    case UserOperations.Feedback:
                        StartActivity(new Intent(Activity, typeof(SimpleFeedbackActivity)));
                        break;
                    case UserOperations.About:
                        StartActivity(new Intent(Activity, typeof(AboutActivity)));
                        break;
                    case UserOperations.Calendar:
                        {
                            // If the ongoing activity's date has already passed, open activities
                            // and visits are closed and a sync screen starts with data sending
                            // forced, instead of opening the calendar.
                            if (Global.IsOngoingActivityDatePast)
                            {
                                Global.FinishUnfinishedActivitiesAndVisits();
                                var syncIntent = new Intent(Activity, typeof(SyncActivity));
                                syncIntent.PutExtra("SyncActivity.ForceDataSend", true);
                                StartActivity(syncIntent);
                                break;
                            }
                            else if (!Global.IsVisitOnGoing)
                            {
                                // When no visit is running and an activity is in progress, the
                                // screen opened depends on its type. Survey, Certification and
                                // WorkWithSummary each get their own screen. Any other type, or no
                                // ongoing activity at all, falls back to the calendar.
                                if (Global.OnGoingActivityDate != null)
                                {
                                    if (Global.OnGoingActivityDate.Activity.ActivityType.ActivityTypeEnum == ActivityTypes.Survey)
                                    {
                                        var surveyActivityIntent = new Intent(this.Activity, typeof(TsmActivityCustomerListActivity));
                                        surveyActivityIntent.PutExtra("IdActivityLong", Global.OnGoingActivityDate.IdActivity);
                                        surveyActivityIntent.PutExtra("IdActivityTypeLong", (long)ActivityTypes.Survey);
                                        surveyActivityIntent.PutExtra("IdActivityDateLong", Global.OnGoingActivityDate.IdActivityDate);
                                        StartActivity(surveyActivityIntent);
                                    }
                                    else if (Global.OnGoingActivityDate.Activity.ActivityType.ActivityTypeEnum == ActivityTypes.Certification)
                                    {
                                        var certificationActivityIntent = new Intent(this.Activity, typeof(CertificationActivity));
                                        certificationActivityIntent.PutExtra("IdActivityLong", Global.OnGoingActivityDate.IdActivity);
                                        certificationActivityIntent.PutExtra("IdActivityDateLong", Global.OnGoingActivityDate.IdActivityDate);
                                        StartActivity(certificationActivityIntent);
                                    }
                                    else if (Global.OnGoingActivityDate.Activity.ActivityType.ActivityTypeEnum == ActivityTypes.WorkWithSummary)
                                    {
                                        var wwsIntent = new Intent(this.Activity, typeof(WorkWithSummaryActivity));
                                        wwsIntent.PutExtra("IdActivityLong", Global.OnGoingActivityDate.IdActivity);
                                        wwsIntent.PutExtra("IdActivityDateLong", Global.OnGoingActivityDate.IdActivityDate);
                                        StartActivity(wwsIntent);
                                    }
                                    else
                                    {
                                        StartActivity(new Intent(Activity, typeof(CalendarActivity)));
                                    }
                                }
                                else
                                {
                                    StartActivity(new Intent(Activity, typeof(CalendarActivity)));
                                }
                            }
                            else
                            {
                                // A running visit blocks the calendar; the user only gets a
                                // notification.
                                ControlUtils.NotificationShow(Activity, "Please finish current visit before entering calendar.", "Error");
                            }
                        }
                        break;
                    case UserOperations.Task:
                        StartActivity(new Intent(Activity, typeof(TaskListActivity)));
                        break;
                    case UserOperations.CashCollection:
                        StartActivity(new Intent(Activity, typeof(CashCollectionCustomerListActivity)));
                        break;
                    case UserOperations.CustomerUpdateRequest:
                        StartActivity(new Intent(Activity, typeof(CustomerUpdateRequestListActivity)));
                        break;
                    case UserOperations.PostponedOrders:
                        {
                            StartActivity(new Intent(Activity, typeof(PostponedOrdersActivity)));
                            break;
                        }

                    case UserOperations.MemRequest:
                        {
                            StartActivity(new Intent(Activity, typeof(MemRequestListActivity)));
                            break;
                        }

                    case UserOperations.AuditCustomerList:
                        StartActivity(new Intent(Activity, typeof(TsmActivityCustomerListActivity)));
                        break;
                }
            }
            else
            {
                // Customer mode: every screen opened from here gets its ids from Global.Visit, so
                // a visit with a selected customer is expected to exist.
                switch ((CustomerOperations)e)
                {
                    case CustomerOperations.VisitFinalize:
                        CheckAndStartVisitFinalizeActivity();
                        break;
                    case CustomerOperations.CustomerInventory:
                        // Opens the inventory screen keyed by the visit's customer and visit ids,
                        // with 0 substituted for a missing id.
                        StartActivity
                        (
                            new Intent(Activity, typeof(CustomerInventoryActivity))
                                .PutExtra("customer_inventory_activity_id_customer_key", Global.Visit.IdCustomer.GetValueOrDefault())
                                .PutExtra("customer_inventory_activity_id_visit_key", Global.Visit.IdVisit.GetValueOrDefault())
                        );
                        break;
                    case CustomerOperations.Order:
                        var flCustomerInventoryProceeded = false;
                        // Stock counting comes first only when the parameter is on and the
                        // customer has more than one contract valid today. For example, two valid
                        // contracts send the user to inventory, and one sends them straight to the
                        // order screen.
                        if (Global.Parameters.FlShowStockCountingFirst)
                        {
                            flCustomerInventoryProceeded = Global.Visit.SelectedCustomer.GetValidContractCustomers(DateTime.Today).Count > 1;
                        }
                        if (flCustomerInventoryProceeded)
                        {
                            StartActivity
                            (
                                new Intent(Activity, typeof(CustomerInventoryActivity))
                                    .PutExtra("customer_inventory_activity_id_customer_key", Global.Visit.IdCustomer.GetValueOrDefault())
                                    .PutExtra("customer_inventory_activity_id_visit_key", Global.Visit.IdVisit.GetValueOrDefault())
                            );
                        }
                        else
                        {
                            var orderIntent = new Intent(this.Activity, typeof(OrderActivity))
                                    .PutExtra("KeyOrderActivityIdCustomer", Global.Visit.IdCustomer.GetValueOrDefault())
                                    .PutExtra("KeyOrderActivityIdVisit", Global.Visit.IdVisit.GetValueOrDefault());

                            // Only promotions of the AsmPush type trigger a choice dialog before
                            // ordering.
                            List<Promotion> asmPushPromotions = Global.Visit.SelectedCustomer.SuitablePromotions.Where(p => p.PromotionTypeEnum == PromotionTypes.AsmPush).ToList();
                            if (asmPushPromotions.Any())
                            {
                                var asmPushPromotionNames = asmPushPromotions.Select(p => p.DsPromotionNameWithNumber).ToList();
                                // The "order without promotion" entry is inserted at index 0,
                                // which shifts every promotion down by one in the dialog.
                                asmPushPromotionNames.Insert(0, GetString(Resource.String.OrderWithoutPromotion));
                                ControlUtils.SingleSelectDialogShow(this.Activity, GetString(Resource.String.OrderSelectPromotion), asmPushPromotionNames, -1, (i) =>
                                {
                                    // Undoes that shift. With names [without, A, B], choosing 2
                                    // passes the id of promotions[1], which is B; choosing 0
                                    // starts the order with no promotion id.
                                    if(i > 0)
                                    {
                                        orderIntent.PutExtra("KeyOrderActivityIdAsmPushPromotion", asmPushPromotions[i - 1].IdPromotion.GetValueOrDefault());
                                    }
                                    StartActivity(orderIntent);
                                });
                            }
                            else
                            {
                                StartActivity(orderIntent);
                            }
                        }
                        break;
                    case CustomerOperations.Survey:
                        StartActivity
                        (
                            new Intent(Activity, typeof(SurveyListActivity))
                                .PutExtra("survey_list_activity_id_customer_long_key", Global.Visit.IdCustomer.GetValueOrDefault())
                                .PutExtra("survey_list_activity_id_visit_long_key", Global.Visit.IdVisit.GetValueOrDefault())
                        );
                        break;
                    case CustomerOperations.MemOrder:
                        // MEM ordering opens only if the agent's dealer has it enabled; otherwise
                        // a warning notification is shown.
                        if (Dealer.GetInstance(Global.Agent.IdDealer).FlMemOrderAvailable)
                        {
                            StartActivity
                            (
                                new Intent(Activity, typeof(MemOrderActivity))
                                    .PutExtra("MemOrderActivityIdCustomerLongKey", Global.Visit.IdCustomer.GetValueOrDefault())
                                    .PutExtra("MemOrderActivityIdVisitLongKey", Global.Visit.IdVisit.GetValueOrDefault())
                            );
                        }
                        else
                        {
                            ControlUtils.NotificationShow(Activity, Resource.String.MemNotAvailable, Resource.String.Warning);
                        }
                        break;
                    case CustomerOperations.MemAudit:
                        StartActivity
                        (
                            new Intent(Activity, typeof(MemAuditActivity))
                                .PutExtra("MemAuditActivityIdCustomerLongKey", Global.Visit.IdCustomer.GetValueOrDefault())
                                .PutExtra("MemAuditActivityIdVisitLongKey", Global.Visit.IdVisit.GetValueOrDefault())
                        );
                        break;
                    case CustomerOperations.VdoTransaction:
                        StartActivity
                        (
                            new Intent(Activity, typeof(VdocActivity))
                                .PutExtra("KeyVdocActivityIdCustomer", Global.Visit.IdCustomer.GetValueOrDefault())
                                .PutExtra("KeyVdocActivityIdVisit", Global.Visit.IdVisit.GetValueOrDefault())
                        );
                        break;

                    case CustomerOperations.Aep:
                        StartActivity
                        (
                            new Intent(Activity, typeof(AepProductsActivity))
                                    .PutExtra("aep_products_id_customer_long_key", Global.Visit.IdCustomer.GetValueOrDefault())
                                    .PutExtra("aep_products_id_visit_long_key", Global.Visit.IdVisit.GetValueOrDefault())
                        );
                        break;

                    case CustomerOperations.AepEquipment:
                        StartActivity
                        (
                            new Intent(Activity, typeof(EquipmentActivity))
                                    .PutExtra("AepEquipmentActivityIdCustomer", Global.Visit.IdCustomer.GetValueOrDefault())
                                    .PutExtra("AepEquipmentActivityIdVisit", Global.Visit.IdVisit.GetValueOrDefault())
                        );
                        break;

                    case CustomerOperations.AepPlanogram:
                        StartActivity
                        (
                            new Intent(Activity, typeof(PlanogramListActivity))
                                    .PutExtra("AepPlanogramListActivityIdCustomer", Global.Visit.IdCustomer.GetValueOrDefault())
                                    .PutExtra("AepPlanogramListActivityIdVisit", Global.Visit.IdVisit.GetValueOrDefault())
                        );
                        break;

                    case CustomerOperations.PhotoActivity:
                        {
                            StartActivity(
                                new Intent(Activity, typeof(PhotoActivity))
                                .PutExtra("PhotoActivityIdCustomerLongKey", Global.Visit.IdCustomer.GetValueOrDefault())
                                .PutExtra("PhotoActivityIdVisitLongKey", Global.Visit.IdVisit.GetValueOrDefault())
                                );
                            break;
                        }
                    // The boolean extra opens the customer screen in information mode, and only
                    // the customer id is passed here, with no visit id.
                    case CustomerOperations.CustomerInfo:
                        {
                            StartActivity(
                                new Intent(Activity, typeof(CustomerInfoActivity))
                                .PutExtra("CustomerInfoActivityIdCustomerLongKey", Global.Visit.IdCustomer.GetValueOrDefault())
                                .PutExtra("CustomerInfoActivityFlModeInformationBooleanKey", true)
                                );
                            break;
                        }

                    // The task list is filtered by customer only; no visit id is sent.
                    case CustomerOperations.Task:
                        {
                            this.StartActivity
                            (
                                new Intent(Activity, typeof(TaskListActivity))
                                    .PutExtra("task_list_activity_id_customer_long_key", Global.Visit.IdCustomer.GetValueOrDefault())
                            );

                            break;
                        }

                    case CustomerOperations.CashCollection:
                        // Opens the single-contract cash collection screen for the visit's
                        // customer, with 0 used when the customer id is missing.
                        StartActivity(new Intent(Activity, typeof(CashCollectionSingleContractActivity)).PutExtra("IdCustomerLongKey", Global.Visit.IdCustomer.GetValueOrDefault()));
                        break;

                    case CustomerOperations.TradeEquipment:
                        {
                            this.StartActivity
                            (
                                new Intent(this.Activity, typeof(TradeEquipmentListActivity))
                                .PutExtra("TradeEquipmentListIdCustomerLongKey", Global.Visit.IdCustomer.GetValueOrDefault())
                                .PutExtra("TradeEquipmentListIdVisitLongKey", Global.Visit.IdVisit.GetValueOrDefault())
                            );
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Only records the event; the UI reset happens in OnResume.
        /// </summary>
        private void GlobalEvents_VisitFinalized(object sender, EventArgs e)
        {
            VisitFinalized = true;
        }

        /// <summary>
        /// Expects OnCreateView to have created DashboardAdapter and the View to exist.
        /// </summary>
        private void SetControlsAndEvents()
        {
            llMain = View.FindViewById<LinearLayout>(Resource.Id.llMain);
            llVisitedCustomer = View.FindViewById<LinearLayout>(Resource.Id.llVisitedCustomer);

            // A first 4-column setup; ChangeDashboardColumn below replaces both the layout manager
            // and this decorator to match the current orientation.
            ItemDecorator = new RecyclerViewSpacesItemDecoration(Resources.GetDimensionPixelSize(Resource.Dimension.dashboard_spacing), true, 4);
            rcvDashboard = View.FindViewById<RecyclerView>(Resource.Id.rcvDashboardItem);
            // Tells the RecyclerView that changes in its content will not change its own size.
            rcvDashboard.HasFixedSize = true;
            rcvDashboard.SetLayoutManager(new GridLayoutManager(Activity, 4));
            rcvDashboard.AddItemDecoration(ItemDecorator);
            rcvDashboard.SetAdapter(DashboardAdapter);

            ChangeDashboardColumn();

            // The grid's only tap handler, routing taps by operation code to
            // DashboardAdapter_DashboardItemClick.
            DashboardAdapter.DashboardItemClick += DashboardAdapter_DashboardItemClick;

            // Tapping the visited-customer strip raises a global event instead of navigating
            // directly.
            llVisitedCustomer.Click += (s, e) =>
            {
                GlobalEvents.OnShowCustomerOperationClicked();
            };

            // Removing before adding keeps a single subscription of this instance's handler even
            // if this method runs more than once.
            GlobalEvents.VisitFinalized -= GlobalEvents_VisitFinalized;
            GlobalEvents.VisitFinalized += GlobalEvents_VisitFinalized;
        }

        /// <summary>
        /// Called from every OnResume while a visit is under way. It looks the views up again,
        /// rewrites their text, and starts a new timer loop each time.
        /// </summary>
        private void FillVisitedCustomerWidget()
        {
            txvCustomerTitle = View.FindViewById<TextView>(Resource.Id.txtCustomerTitle);
            txvCustomerChannel = View.FindViewById<TextView>(Resource.Id.txtCustomerChannel);
            txvVisitTimer = View.FindViewById<TextView>(Resource.Id.txtVisitTimer);

            txvCustomerTitle.Text = Global.Visit.SelectedCustomer.DsCustomer;
            txvCustomerChannel.Text = Global.Visit.SelectedCustomer.DsChannelGroup;

            // The loop reads this property on every pass, so clearing it in OnResume stops this
            // loop.
            VisitDate = Global.Visit.DtVisitStart;

            VisitTimerTask = new Task(async () =>
            {
                // Also stops once the fragment is detached and Activity becomes null.
                while (VisitDate.HasValue && Activity != null)
                {
                    DateTime currentDate = DateTime.Now;
                    var span = currentDate.Subtract(VisitDate.Value);

                    // Writes to a view must happen on the UI thread, so the loop posts the text
                    // update there.
                    Activity.RunOnUiThread(() =>
                    {
                        // Uses the span's hour, minute and second parts, each padded to two
                        // digits. A visit started 1 h 5 min 9 s ago shows 01:05:09. Whole days are
                        // not shown, so 25 hours read as 01.
                        txvVisitTimer.Text =
                         span.Hours.ToString("D2") + ":" +
                         span.Minutes.ToString("D2") + ":" +
                         span.Seconds.ToString("D2");
                    });
                    await Task.Delay(TimeSpan.FromSeconds(1));
                }
            });
            VisitTimerTask.Start();
        }

        /// <summary>
        /// Rebuilds the tile list from scratch: it removes the old items, updates the visit strip,
        /// then adds the new items.
        /// </summary>
        public virtual void RefreshDashboard()
        {
            // The count is taken before Clear, because the removal notice needs the old number of
            // items.
            var itemCount = DashboardItems.Count;
            DashboardItems.Clear();
            DashboardAdapter.NotifyItemRangeRemoved(0, itemCount);

            // Runs before the tiles are refilled, so the visit strip and the tiles come from the
            // same global visit state.
            AddOrRemoveVisitedCustomerWidget();

            ChangeDashBoardItemsAccordingToCurrentFragment();
        }

        /// <summary>
        /// The customer strip is shown only in user mode and only while a visit is running;
        /// customer mode always hides it.
        /// </summary>
        private void AddOrRemoveVisitedCustomerWidget()
        {
            if (CurrentFragmentType == FragmentTypes.UserOperation)
            {
                if (Global.IsVisitOnGoing)
                {
                    llVisitedCustomer.Visibility = ViewStates.Visible;
                    FillVisitedCustomerWidget();
                }
                else
                {
                    llVisitedCustomer.Visibility = ViewStates.Gone;
                }
            }
            else
            {
                llVisitedCustomer.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// For any fragment type other than the two handled here, the list stays empty and the
        /// insert notice below covers 0 items.
        /// </summary>
        private void ChangeDashBoardItemsAccordingToCurrentFragment()
        {
            if (CurrentFragmentType == FragmentTypes.UserOperation)
            {
                DashboardItems.AddRange(DashboardItemData.GetUserMenuItems(Global.IsVisitOnGoing));
            }
            else if (CurrentFragmentType == FragmentTypes.CustomerOperation)
            {
                // Customer tiles are chosen from the global current customer id rather than from
                // Global.Visit.
                DashboardItems.AddRange(DashboardItemData.GetCustomerMenuItems(Global.CurrentCustomerId));
            }

            // The list was empty before this fill, so every item counts as newly inserted from
            // position 0.
            DashboardAdapter.NotifyItemRangeInserted(0, DashboardItems.Count);
        }

        /// <summary>
        /// Starts the finalize-visit screen directly; both the user menu and the customer menu
        /// reach it through here.
        /// </summary>
        private void CheckAndStartVisitFinalizeActivity()
        {
            StartActivity(new Intent(this.Activity, typeof(FinalizeVisitActivity)));
        }

        /// <summary>
        /// Uses 4 columns in portrait and 6 in any other orientation, read from the system
        /// resources' configuration.
        /// </summary>
        private void ChangeDashboardColumn()
        {
            var spanCount = 0;
            if (Resources.System.Configuration.Orientation == Orientation.Portrait) { spanCount = 4; }
            else { spanCount = 6; }

            // The old decorator is removed first, so spacing is not applied twice, and a new one
            // is built because the decorator takes the column count.
            rcvDashboard.RemoveItemDecoration(ItemDecorator);
            rcvDashboard.SetLayoutManager(new GridLayoutManager(Activity, spanCount));
            ItemDecorator = new RecyclerViewSpacesItemDecoration(Resources.GetDimensionPixelSize(Resource.Dimension.dashboard_spacing), true, spanCount);
            rcvDashboard.AddItemDecoration(ItemDecorator);
        }
    }
}
