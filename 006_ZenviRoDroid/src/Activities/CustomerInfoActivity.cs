/*
 * Shows one customer's details and lets the user start a visit or take an order without one.
 * OnCreate reads the customer and visit identifiers from the intent extras and turns zeros into
 * null. SetControlsAndEvents then binds the views and click handlers, and StartUp fills them from
 * the customer record and the user's rights. Starting a visit goes through a location-permission
 * check, then CheckFinishDay, then either the existing-visit warnings or Handle_StartVisit.
 * StartVisit builds the visit from the location fields that InitializeLocationTracking last
 * stored. Rows such as contacts, notes, routes and accounting history each open another activity
 * for the same customer id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Views;
using Android.Widget;
using Android.Gms.Common;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.UI.Order;
using ZenviRo.Droid.UI.Root;
using LocationManagerHelper = ZenviRo.Droid.ControlLibrary.LocationManagerHelper;

namespace ZenviRo.Droid.Activities
{
    [Activity(Label = "@string/CustomerInfoActivity_ActivityTitle", WindowSoftInputMode = SoftInput.StateHidden, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public partial class CustomerInfoActivity : BaseActivity
    {
        #region Variables

        /// <summary>
        /// Intent extra keys that callers fill and OnCreate reads. Every long key is read with 0 as
        /// its default, and OnCreate then stores 0 as null, so a missing extra and an explicit 0
        /// are treated the same.
        /// </summary>
        public const string IdCustomerLongKey = "CustomerInfoActivityIdCustomerLongKey";
        public const string IdVisitLongKey = "CustomerInfoActivityIdVisitLongKey";
        public const string IdVisitListLongKey = "CustomerInfoActivityIdVisitListLongKey";
        public const string IdVisitListDetailLongKey = "CustomerInfoActivityIdVisitListDetailLongKey";
        public const string IdVisitTypeLongKey = "CustomerInfoActivityIdVisitTypeLongKey";
        public const string IdActivityLongKey = "CustomerInfoActivityIdActivityLongKey";
        public const string IdActivityDateLongKey = "CustomerInfoActivityIdActivityDateLongKey";
        /// <summary>
        /// Mode flags. Information mode hides the whole button bar, and take-order-without-visit
        /// mode hides only the start-visit button. StartUp tests information mode first, so it wins
        /// when both flags are set.
        /// </summary>
        public const string FlModeInformationBooleanKey = "CustomerInfoActivityFlModeInformationBooleanKey";
        public const string FlModeTakeOrderWithoutVisitBooleanKey = "CustomerInfoActivityFlModeTakeOrderWithoutVisitBooleanKey";

        /// <summary>
        /// Request code passed to RequestPermissions. OnRequestPermissionsResult matches it and
        /// re-runs the start-visit click once the permission is granted.
        /// </summary>
        private const int AccessFineLocationPermissionRequest = 1001;
        /// <summary>
        /// Mesafe yolu
        /// </summary>
        /// <value>
        /// Mesafe değeri
        /// </value>
        private decimal? LastDistanceToCustomer { get; set; }
        /// <summary>
        /// Enlem değeri
        /// </summary>
        /// <value>
        /// Enlem değeri
        /// </value>
        private decimal? LastReceivedLatitude { get; set; }
        /// <summary>
        /// Boylam değeri
        /// </summary>
        /// <value>
        /// Boylam değeri
        /// </value>
        private decimal? LastReceivedLongitude { get; set; }
        /// <summary>
        /// Zamanı Gps ten al ya da Sunucu zamanını kullan
        /// </summary>
        /// <value>
        /// Dönen zaman
        /// </value>
        private DateTime? GpsOrServerTime { get; set; }

        /// <summary>
        /// Disposed and set to null in OnDestroy through DisposeLocationListener;
        /// InitializeLocationTracking awaits GetLocation on it.
        /// </summary>
        private LocationManagerHelper.LocationWrapper LocationWrapper { get; set; }
        /// <summary>
        /// Loaded once in OnCreate from the id extra; every view fill and click handler reads this
        /// instance.
        /// </summary>
        private CUS.Customer Customer { get; set; }
        private long? IdVisit { get; set; }
        private long? IdVisitList { get; set; }
        private long? IdVisitListDetail { get; set; }
        private long? IdVisitType { get; set; }
        private long? IdActivity { get; set; }
        private long? IdActivityDate { get; set; }
        private bool FlModeInformation { get; set; }
        private bool FlModeTakeOrderWithoutVisit { get; set; }

        /// <summary>
        /// Taken from GlobalEvents.GetNextRequestCode when the activity object is built, and used
        /// when opening EditCustomerInfoActivity.
        /// </summary>
        private int EditInfoRequestCode { get; set; } =
            ZenviRo.Droid.Library.GlobalEvents.GetNextRequestCode();

        /// <summary>
        /// Starts as StopLaunchWithUnknownReason and is reset to that value at the start of every
        /// tracking run. It is passed to CreateVisit, and LlCustomerAddress_Click checks it for
        /// LocationServicesClosed.
        /// </summary>
        private PDA.NoGpsReasons LastReceivedNoGpsReason { get; set; } = PDA.NoGpsReasons.StopLaunchWithUnknownReason;
        /// <summary>
        /// Set to true by StartVisit's rules or by the existing-visit dialog choices. Nothing in
        /// this class sets it back to false, so it stays true for the rest of the activity's life.
        /// </summary>
        private bool IsItNewUnplannedVisit { get; set; }

        #endregion Variables

        #region Android UI

        /// <summary>
        /// View references assigned in SetControlsAndEvents. That method must run before StartUp,
        /// OnResume or any handler touches them.
        /// </summary>
        private TextView tvCustomerId;
        private TextView tvCustomerTitle;
        private LinearLayout llCustomerAddress;
        private TextView tvCustomerAddress;
        private ImageView ivCustomerAddress;
        private LinearLayout llClassification;

        /// <summary>
        /// Passed together with llClassificationChild to CollapseOrExpandView so the arrow follows
        /// the expanded state.
        /// </summary>
        private ImageView ivClassificationDropdown;
        private LinearLayout llClassificationChild;
        private TextView tvCustomerChannel;
        private TextView tvCustomerYHierarchy;
        private TextView tvCustomerAbc;
        private TextView tvCustomerSegments;
        private TextView tvCustomerBusinessInitiative;
        private TextView tvCustomerCustomerSegments;
        private LinearLayout llCustomerRoutes;
        private LinearLayout llCustomerAEPs;
        private TextView tvCustomerIseScore;
        private TextView tvCustomerTask;
        private LinearLayout llOtherAttributes;

        private ImageView ivOtherAttributesDropdown;
        private LinearLayout llOtherAttributesChild;
        private TextView tvCustomerExternalCustomerCode;
        private TextView tvCustomerSeasonality;
        private TextView tvCustomerDeliveryTime;
        private TextView tvCustomerWorkingHours;
        private TextView tvCustomerTSRServiceMode;
        private TextView tvCustomerTSRCallWeekday;
        private TextView tvCustomerTSRCallRecurrence;
        private TextView tvCustomerVirtuality;
        private TextView tvCustomerPayerErpCode;
        private LinearLayout llCustomerMorningPlanning;
        private LinearLayout llCustomerAccountingHistoryOrange;
        private LinearLayout llCustomerAccountingHistoryGrey;
        private LinearLayout llCustomerSalesHistory;
        private LinearLayout llCustomerMessages;
        private LinearLayout llCustomerContacts;
        private LinearLayout llCustomerNotes;
        private TextView tvCustomerNote;
        private TextView tvCustomerMessages;

        /// <summary>
        /// Container of both action buttons; information mode hides it as a whole.
        /// </summary>
        private LinearLayout llButtonControls;
        private Button btnStartVisit;
        private Button btnTakeOrderWithoutVisit;

        #endregion

        #region Initialization

        /// <summary>
        /// OnCreate
        /// </summary>
        /// <param name="bundle">Bundle</param>
        protected override void OnCreate(Bundle bundle)
        {
            // The base call runs first so BaseActivity can set itself up before the layout and the
            // extras are used.
            base.OnCreate(bundle);

            // The layout must be inflated before SetControlsAndEvents calls FindViewById, or every
            // lookup would return null.
            SetContentView(Resource.Layout.customer_info_activity);

            // A missing customer extra gives id 0, and GetInstance is then called with 0.
            Customer = CUS.Customer.GetInstance(Intent.GetLongExtra(IdCustomerLongKey, 0));
            // IdVisit is read as a nullable extra, while the others use GetLongExtra with 0. In
            // both cases a 0 is folded to null, so later checks such as IdVisit == null cover both
            // absent and zero.
            IdVisit = Intent.GetLongNullableExtra(IdVisitLongKey);
            if (IdVisit == 0)
                IdVisit = null;
            // Example: no IdVisitList extra gives 0, which becomes null, and that lets StartVisit
            // mark a visit with no list as a new unplanned one.
            IdVisitList = Intent.GetLongExtra(IdVisitListLongKey, 0);
            if (IdVisitList == 0)
                IdVisitList = null;
            IdVisitListDetail = Intent.GetLongExtra(IdVisitListDetailLongKey, 0);
            if (IdVisitListDetail == 0)
                IdVisitListDetail = null;
            IdVisitType = Intent.GetLongExtra(IdVisitTypeLongKey, 0);
            if (IdVisitType == 0)
                IdVisitType = null;
            IdActivity = Intent.GetLongExtra(IdActivityLongKey, 0);
            if (IdActivity == 0)
                IdActivity = null;
            IdActivityDate = Intent.GetLongExtra(IdActivityDateLongKey, 0);
            if (IdActivityDate == 0)
                IdActivityDate = null;
            // Missing boolean extras default to false, which gives the normal mode with both
            // buttons shown.
            FlModeInformation = Intent.GetBooleanExtra(FlModeInformationBooleanKey, false);
            FlModeTakeOrderWithoutVisit = Intent.GetBooleanExtra(FlModeTakeOrderWithoutVisitBooleanKey, false);

            // Views are bound and events wired before StartUp writes customer data into them.
            SetControlsAndEvents();
            StartUp();
        }

        /// <summary>
        /// Gets toolbar icon resource ID.
        /// </summary>
        /// <value>
        /// Toolbar icon resource ID.
        /// </value>
        public override int? ToolbarIconResourceId => Resource.Drawable.back_arrow_image;

        /// <summary>
        /// Gets toolbar background resource color identifier.
        /// </summary>
        /// <value>
        /// Toolbar background color resource identifier.
        /// </value>
        public override int? ToolbarBackgroundColorResourceId => Resource.Color.ToolbarWhiteColor;

        /// <summary>
        /// OnCreateOptionsMenu
        /// </summary>
        /// <param name="menu">Menu</param>
        /// <returns>true or false</returns>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // The edit menu is inflated only for Distributor users. Other companies get no edit
            // item, so OnOptionsItemSelected never sees that id for them.
            if (Global.User.Company == CUS.Companies.Distributor)
                MenuInflater.Inflate(Resource.Menu.Menu_ProESales, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// OnOptionsItemSelected
        /// </summary>
        /// <param name="item">Selected item</param>
        /// <returns>true or false</returns>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Opens EditCustomerInfoActivity for this customer (id 0 if the customer has none).
            // OnActivityResult only reacts to CustomerNoteRequestCode, so returning from the
            // editor refreshes nothing here.
            if (item.ItemId == Resource.Id.CI_Mn_EditCustomerInfo)
            {
                var intent = new Intent(this, typeof(EditCustomerInfoActivity));
                intent.PutExtra("EditCustomerInfoActivity_IdCustomerLongKey", Customer.IdCustomer.GetValueOrDefault());
                StartActivityForResult(intent, EditInfoRequestCode);
            }

            // The base handler still runs for every item, including the edit item, and its value
            // is returned.
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// OnActivityResult
        /// </summary>
        /// <param name="requestCode">Request code</param>
        /// <param name="resultCode">Result code</param>
        /// <param name="data">Intent</param>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // The switch uses a case guard instead of a constant label. The note label is
            // refreshed only when the notes screen returns Result.Ok under
            // CustomerNoteRequestCode.
            switch (requestCode)
            {
                case var _ when requestCode == CustomerNoteRequestCode && resultCode == Result.Ok:
                    ShowCustomerNote();
                    break;
            }
        }

        /// <summary>
        /// On request permissions result
        /// </summary>
        /// <param name="requestCode">Request code</param>
        /// <param name="permissions">Permissions</param>
        /// <param name="grantResults">Grant results</param>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            switch (requestCode)
            {
                case AccessFineLocationPermissionRequest:
                    {
                        // Only the first grant result is checked, because only fine location was
                        // requested. The click handler is re-entered with a null sender, and it
                        // checks both permissions again.
                        if ((grantResults.Length > 0) && (grantResults[0] == Permission.Granted))
                        {
                            BtnStartVisit_Click(null, EventArgs.Empty);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// On stop
        /// </summary>
        protected override void OnStop()
        {
            base.OnStop();
        }

        /// <summary>
        /// On destroy
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            // The location wrapper is released after the base teardown; DisposeLocationListener
            // tolerates a wrapper that is already null.
            DisposeLocationListener();
        }

        /// <summary>
        /// On resume
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();

            // OnResume also runs when the user comes back from MessagesActivity, so the unread
            // count is recomputed each time.
            var messages = Customer.Messages;

            // The format is unread/total; for example, 2 unread out of 5 messages shows "2/5".
            // When Messages is null the label keeps its previous text.
            if (messages != null)
                tvCustomerMessages.Text = string.Format("{0}/{1}", messages.Count(x => !x.MessageDetail.FlRead), messages.Count);
        }

        #endregion

        #region User Action Events

        /// <summary>
        /// btnStartVisit event handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event arguments</param>
        private async void BtnStartVisit_Click(object sender, EventArgs e)
        {
            // Both fine and coarse location must already be granted. Otherwise only fine location
            // is requested and the click ends; the permission callback calls this handler again
            // after a grant.
            if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.AccessFineLocation) !=
                Permission.Granted ||
                ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.AccessCoarseLocation) !=
                Permission.Granted)
            {
                ActivityCompat.RequestPermissions(this, new string[] { Android.Manifest.Permission.AccessFineLocation },
                    AccessFineLocationPermissionRequest);
                return;
            }

            // CheckFinishDay shows its own error when it refuses, so this handler just stops.
            if (!CheckFinishDay(FinishDayCheckReason.StartVisit))
                return;

            // The existing-visit dialogs appear only when the customer is already marked as
            // visited and a visit id came in the intent. Every other case goes straight to
            // Handle_StartVisit.
            if (CUS.Customer.IsCustomerVisited(Customer.IdCustomer) && IdVisit != null)
            {
                ShowExistingVisitFoundWarnings();
            }
            else
            {
                await Handle_StartVisit();
            }
        }

        /// <summary>
        /// Btn Take order without visit click
        /// </summary>
        /// <param name="sender">Gönderen</param>
        /// <param name="e">Event arguments</param>
        private void BtnTakeOrderWithoutVisit_Click(object sender, EventArgs e)
        {
            // With the TakeOrderWithoutVisit reason, a day already finished today is allowed
            // through. Only an unfinished day left over from an earlier date blocks this path.
            if (!CheckFinishDay(FinishDayCheckReason.TakeOrderWithoutVisit))
                return;

            // The result is set and the activity finished before OrderActivity starts. The caller
            // gets Ok while the order screen is launched with the customer id (0 if missing).
            SetResult(Result.Ok);
            Finish();
            StartActivity(new Intent(this, typeof(UI.OrderActivity)).PutExtra("KeyOrderActivityIdCustomer",
                Customer.IdCustomer.GetValueOrDefault()));
        }

        #endregion

        #region Set Controls and Events

        /// <summary>
        /// Set controls and events
        /// </summary>
        private void SetControlsAndEvents()
        {
            tvCustomerId = FindViewById<TextView>(Resource.Id.tvCustomerId);
            tvCustomerTitle = FindViewById<TextView>(Resource.Id.tvCustomerTitle);
            llCustomerAddress = FindViewById<LinearLayout>(Resource.Id.llCustomerAddress);
            tvCustomerAddress = FindViewById<TextView>(Resource.Id.tvCustomerAddress);
            ivCustomerAddress = FindViewById<ImageView>(Resource.Id.ivCustomerAddress);
            llClassification = FindViewById<LinearLayout>(Resource.Id.llClassification);
            ivClassificationDropdown = FindViewById<ImageView>(Resource.Id.ivClassificationDropdown);
            llClassificationChild = FindViewById<LinearLayout>(Resource.Id.llClassificationChild);
            tvCustomerChannel = FindViewById<TextView>(Resource.Id.tvCustomerChannel);
            tvCustomerYHierarchy = FindViewById<TextView>(Resource.Id.tvCustomerYHierarchy);
            tvCustomerAbc = FindViewById<TextView>(Resource.Id.tvCustomerAbc);
            tvCustomerSegments = FindViewById<TextView>(Resource.Id.tvCustomerSegments);
            tvCustomerBusinessInitiative = FindViewById<TextView>(Resource.Id.tvCustomerBusinessInitiative);
            tvCustomerCustomerSegments = FindViewById<TextView>(Resource.Id.tvCustomerCustomerSegments);
            llCustomerRoutes = FindViewById<LinearLayout>(Resource.Id.llCustomerRoutes);
            llCustomerAEPs = FindViewById<LinearLayout>(Resource.Id.llCustomerAEPs);
            tvCustomerIseScore = FindViewById<TextView>(Resource.Id.tvCustomerIseScore);
            tvCustomerTask = FindViewById<TextView>(Resource.Id.tvCustomerTask);
            llOtherAttributes = FindViewById<LinearLayout>(Resource.Id.llOtherAttributes);
            ivOtherAttributesDropdown = FindViewById<ImageView>(Resource.Id.ivOtherAttributesDropdown);
            llOtherAttributesChild = FindViewById<LinearLayout>(Resource.Id.llOtherAttributesChild);
            tvCustomerPayerErpCode = FindViewById<TextView>(Resource.Id.tvCustomerPayerErpCode);
            tvCustomerExternalCustomerCode = FindViewById<TextView>(Resource.Id.tvCustomerExternalCustomerCode);
            tvCustomerSeasonality = FindViewById<TextView>(Resource.Id.tvCustomerSeasonality);
            tvCustomerDeliveryTime = FindViewById<TextView>(Resource.Id.tvCustomerDeliveryTime);
            tvCustomerWorkingHours = FindViewById<TextView>(Resource.Id.tvCustomerWorkingHours);
            tvCustomerTSRServiceMode = FindViewById<TextView>(Resource.Id.tvCustomerTSRServiceMode);
            tvCustomerTSRCallWeekday = FindViewById<TextView>(Resource.Id.tvCustomerTSRCallWeekday);
            tvCustomerTSRCallRecurrence = FindViewById<TextView>(Resource.Id.tvCustomerTSRCallRecurrence);
            tvCustomerVirtuality = FindViewById<TextView>(Resource.Id.tvCustomerVirtuality);
            llCustomerMorningPlanning = FindViewById<LinearLayout>(Resource.Id.llCustomerMorningPlanning);
            llCustomerAccountingHistoryOrange = FindViewById<LinearLayout>(Resource.Id.llCustomerAccountingHistoryOrange);
            llCustomerAccountingHistoryGrey = FindViewById<LinearLayout>(Resource.Id.llCustomerAccountingHistoryGrey);
            llCustomerSalesHistory = FindViewById<LinearLayout>(Resource.Id.llCustomerSalesHistory);
            llCustomerMessages = FindViewById<LinearLayout>(Resource.Id.llCustomerMessages);
            llCustomerContacts = FindViewById<LinearLayout>(Resource.Id.llCustomerContacts);
            llCustomerNotes = FindViewById<LinearLayout>(Resource.Id.llCustomerNotes);
            tvCustomerNote = FindViewById<TextView>(Resource.Id.tvCustomerNote);
            llButtonControls = FindViewById<LinearLayout>(Resource.Id.llButtonControls);
            tvCustomerMessages = FindViewById<TextView>(Resource.Id.tvCustomerMessages);
            btnStartVisit = FindViewById<Button>(Resource.Id.btnStartVisit);
            btnStartVisit.Click += BtnStartVisit_Click;
            btnTakeOrderWithoutVisit = FindViewById<Button>(Resource.Id.btnTakeOrderWithoutVisit);
            btnTakeOrderWithoutVisit.Click += BtnTakeOrderWithoutVisit_Click;

            // The take-order button is shown only when the user holds
            // SaleReturnsWithoutVisitVisualization.
            List<SEC.UserRights> rights = SEC.UserRight.RetrieveRightsAsEnum();
            btnTakeOrderWithoutVisit.Visibility = rights.Contains(
                SEC.UserRights.SaleReturnsWithoutVisitVisualization)
                ? ViewStates.Visible
                : ViewStates.Gone;

            // Audit, certification and work-with visit types hide the button even when the user
            // holds the right.
            if (IdVisitType != null)
            {
                var visitType = CUS.VisitType.GetInstance(IdVisitType);
                if (visitType.FlAuditVisit
                    || visitType.FlCertificationVisit
                    || visitType.FlWorkwithVisit)
                {
                    btnTakeOrderWithoutVisit.Visibility = ViewStates.Gone;
                }
            }

            // Each row below opens its own activity and passes the customer id, or 0 when the
            // customer has none.
            llCustomerContacts.Clickable = true;
            llCustomerContacts.Click += delegate
            {
                StartActivity(new Intent(this, typeof(CustomerContactActivity))
                    .PutExtra("CustomerContactActivityIdCustomerLongKey", Customer.IdCustomer.GetValueOrDefault()));
            };
            llCustomerMessages.Clickable = true;
            llCustomerMessages.Click += delegate
            {
                StartActivity(new Intent(this, typeof(MessagesActivity))
                    .PutExtra("messages_id_customer_key", Customer.IdCustomer.GetValueOrDefault()));
            };
            // The morning-planning row is hidden here even though its click handler is wired, so
            // it never shows unless something makes it visible again.
            llCustomerMorningPlanning.Visibility = ViewStates.Gone;
            llCustomerMorningPlanning.Clickable = true;
            llCustomerMorningPlanning.Click += delegate
            {
                StartActivity(new Intent(this, typeof(MorningPlanningActivity))
                    .PutExtra("morning_planning_subtitle_string_key", Customer.DsCustomer));
            };
            llCustomerNotes.Clickable = true;
            llCustomerNotes.Click += delegate
            {
                // Notes are opened for a result so that an Ok return lets OnActivityResult redraw
                // the note text.
                StartActivityForResult(new Intent(this, typeof(CustomerNotesActivity))
                    .PutExtra("IdCustomerLongKey", Customer.IdCustomer.GetValueOrDefault()), CustomerNoteRequestCode);
            };
            llCustomerSalesHistory.Clickable = true;
            llCustomerSalesHistory.Click += delegate
            {
                StartActivity(new Intent(this, typeof(SalesHistoryActivity))
                    .PutExtra("sales_history_subtitle_string_key", Customer.DsCustomer)
                    .PutExtra("sales_history_id_customer_key", Customer.IdCustomer.GetValueOrDefault()));
            };
            llCustomerRoutes.Clickable = true;
            llCustomerRoutes.Click += delegate
            {
                StartActivity(new Intent(this, typeof(RoutesActivity))
                    .PutExtra("IdCustomerLongKey", Customer.IdCustomer.GetValueOrDefault()));
            };
            llCustomerAEPs.Clickable = true;
            llCustomerAEPs.Click += delegate
            {
                StartActivity(new Intent(this, typeof(AepListActivity))
                    .PutExtra("AepListActivityIdCustomer", Customer.IdCustomer.GetValueOrDefault()));
            };
            llClassification.Clickable = true;
            llClassification.Click += llClassification_Click;
            llOtherAttributes.Clickable = true;
            llOtherAttributes.Click += llOtherAttributes_Click;
            // The address row is clickable only when the customer has both coordinates.
            // LlCustomerAddress_Click relies on this check when it reads Customer.MtLatitude.Value
            // and MtLongitude.Value.
            if (Customer.MtLatitude == null || Customer.MtLongitude == null)
            {
                ivCustomerAddress.Visibility = ViewStates.Gone;
                llCustomerAddress.Clickable = false;
            }
            else
                llCustomerAddress.Clickable = true;

            if (llCustomerAddress.Clickable)
            {
                llCustomerAddress.Click += LlCustomerAddress_Click;

            }

            // Both accounting rows are wired, but StartUp decides which one, if either, is
            // visible.
            llCustomerAccountingHistoryOrange.Clickable = true;
            llCustomerAccountingHistoryOrange.Click += LlCustomerAccountingHistoryOrange_Click;

            llCustomerAccountingHistoryGrey.Clickable = true;
            llCustomerAccountingHistoryGrey.Click += LlCustomerAccountingHistoryGrey_Click;
        }

        /// <summary>
        /// Start up
        /// </summary>
        private void StartUp()
        {
            // The escaped backslash in the interpolation prints as a single backslash. For
            // example, id 42 with an empty ERP code shows "42 \ -".
            tvCustomerId.Text = $"{Customer.IdCustomer.Value.ToString()} \\ {(Customer.DsErpCode.IsNullOrEmpty() ? "-" : Customer.DsErpCode)}";
            tvCustomerTitle.Text = $"{Customer.DsTitle} \\ {Customer.DsSignboard}";
            tvCustomerAddress.Text = $"{Customer.DsAddress} - {Customer.DsAddressNote}";
            // Breaks the channel path onto separate lines; for example, "A / B" becomes "A /"
            // followed by " B" on the next line.
            tvCustomerChannel.Text = Customer.DsChannelGroup.Replace(" / ", " /\n ");
            // Empty or null text fields show "-" as a placeholder, here and in the similar lines
            // below.
            tvCustomerYHierarchy.Text = Customer.DsYHierarchy.IsNullOrEmpty() ? "-" : Customer.DsYHierarchy;
            tvCustomerAbc.Text = Customer.DsAbcClassification.IsNullOrEmpty() ? "-" : Customer.DsAbcClassification;
            tvCustomerSegments.Text = Customer.DsSegments.IsNullOrEmpty() ? "-" : Customer.DsSegments;
            tvCustomerBusinessInitiative.Text = Customer.CustomerAttribute.DsBusinessInitiativeNo.IsNullOrEmpty() ? "-" : Customer.CustomerAttribute.DsBusinessInitiativeNo;
            tvCustomerCustomerSegments.Text = Customer.DsCustomerSegment.IsNullOrEmpty() ? "-" : Customer.DsCustomerSegment;
            // Shows the ERP code of the first payer's main customer. With no payers the label
            // keeps the text from the layout.
            if (Customer.CustomerPayers.Any())
                tvCustomerPayerErpCode.Text = Customer.CustomerPayers.First().MainCustomer.DsErpCode;
            tvCustomerExternalCustomerCode.Text = Customer.DsExternalCode.IsNullOrEmpty() ? "-" : Customer.DsExternalCode;
            tvCustomerSeasonality.Text = Customer.FlSeasonal ? Resources.GetString(Resource.String.Common_Seasonal) : Resources.GetString(Resource.String.Common_NonSeasonal);
            // Delivery and working hours are shown as "from-to", joined with a hyphen and no
            // spaces.
            tvCustomerDeliveryTime.Text = $"{Customer.DsDesiredTimeDeliveryFrom}-{Customer.DsDesiredTimeDeliveryTo}";
            tvCustomerWorkingHours.Text = $"{Customer.DsTimeWorkFrom}-{Customer.DsTimeWorkTo}";
            tvCustomerTSRServiceMode.Text = Customer.DsModelTsr.IsNullOrEmpty() ? "-" : Customer.DsModelTsr;
            tvCustomerTSRCallWeekday.Text = Customer.DsDaysTsr.IsNullOrEmpty() ? "-" : Customer.DsDaysTsr;
            tvCustomerTSRCallRecurrence.Text = Customer.DsCycleTsr.IsNullOrEmpty() ? "-" : Customer.DsCycleTsr;
            if (Customer.IsVirtualOnRoute)
            {
                tvCustomerVirtuality.Text = Resources.GetString(Resource.String.Common_Virtual);
            }
            else
            {
                tvCustomerVirtuality.Text = "-";
            }


            // A missing score shows as the default value of its type instead of an empty label.
            tvCustomerIseScore.Text = Customer.MtIseScore.GetValueOrDefault().ToString();

            List<TSM.TaskCustomer> taskCustomers = TSM.TaskCustomer.RetrieveByCustomer(Customer.IdCustomer);

            if (taskCustomers != null)
            {
                // Shows done/total tasks, for example "3/4" when three of four are done. A null
                // list leaves the label unchanged.
                tvCustomerTask.Text = $"{taskCustomers.Count(x => x.IsDone())}/{taskCustomers.Count}";
            }

            ShowCustomerNote();

            // Information mode is checked first, so with both mode flags set the whole button bar
            // is hidden.
            if (FlModeInformation)
            {
                llButtonControls.Visibility = ViewStates.Gone;
            }
            else if (FlModeTakeOrderWithoutVisit)
            {
                btnStartVisit.Visibility = ViewStates.Gone;
            }

            // The rights are read again here because SetControlsAndEvents did not keep its own
            // list.
            List<SEC.UserRights> rights = SEC.UserRight.RetrieveRightsAsEnum();
            llCustomerSalesHistory.Visibility = rights.Contains(SEC.UserRights.CustomerSaleHistoryVisualization)
                                                ? ViewStates.Visible
                                                : ViewStates.Gone;

            // For direct customers, the orange row appears when any contract has an open item with
            // an unclosed amount above 0 and a delay of 0 or more. For example, amount 150 with
            // delay 0 selects orange. A null amount counts as 0 and fails the test, while a null
            // delay counts as 0 and passes.
            if (Customer.IsDirectCustomer)
            {
                if (Customer.AllContractCustomers
                        .Any(cc => cc.Contract.OpenItems.Any(o => o.MtUnclosedAmount.GetValueOrDefault() > 0 && o.MtDelay.GetValueOrDefault() >= 0)))
                {
                    llCustomerAccountingHistoryGrey.Visibility = ViewStates.Gone;
                    llCustomerAccountingHistoryOrange.Visibility = ViewStates.Visible;
                }
                else
                {
                    llCustomerAccountingHistoryGrey.Visibility = ViewStates.Visible;
                    llCustomerAccountingHistoryOrange.Visibility = ViewStates.Gone;
                }
            }
            else
            {
                // Customers that are not direct always get the grey row, which
                // LlCustomerAccountingHistoryGrey_Click sends to transaction history.
                llCustomerAccountingHistoryGrey.Visibility = ViewStates.Visible;
                llCustomerAccountingHistoryOrange.Visibility = ViewStates.Gone;
            }

            // Without AccountStatementVisualization both accounting rows are hidden, overriding
            // the choice above.
            if (!rights.Contains(SEC.UserRights.AccountStatementVisualization))
            {
                llCustomerAccountingHistoryGrey.Visibility = ViewStates.Gone;
                llCustomerAccountingHistoryOrange.Visibility = ViewStates.Gone;
            }
        }

        #endregion

        #region Location

        /// <summary>
        /// Initialize location tracking
        /// </summary>
        /// <returns>Task</returns>
        private async Task InitializeLocationTracking()
        {
            // The loading dialog opens and the reason is reset, so a stale outcome from an earlier
            // run cannot leak into this one.
            ControlUtils.LoadingShow(this, Resources.GetString(Resource.String.Common_GPSInformationIsBeingObtained_Message));
            LastReceivedNoGpsReason = PDA.NoGpsReasons.StopLaunchWithUnknownReason;

            // When mock location is on, no fix is requested; SetFakeGps stores the mock reason and
            // fixed coordinates, and the buttons are never disabled.
            if (ControlUtils.IsMockLocationOn(this))
            {
                SetFakeGps();
            }
            else
            {
                // Both buttons are disabled while the fix is awaited so the user cannot trigger
                // another start or order meanwhile.
                btnStartVisit.Enabled = false;
                btnTakeOrderWithoutVisit.Enabled = false;
                LocationManagerHelper.LocationResult locationResult = await LocationWrapper.GetLocation();

                // A null result leaves the reason at StopLaunchWithUnknownReason and keeps
                // whatever coordinates were stored before.
                if (locationResult != null)
                {
                    switch (locationResult.LocationResultStatus)
                    {
                        case LocationManagerHelper.LocationResultStatus.Success:
                            {
                                // The double coordinates are cast to decimal for storage and for
                                // CreateVisit.
                                LastReceivedLatitude = (decimal)locationResult.Location?.Latitude;
                                LastReceivedLongitude = (decimal)locationResult.Location?.Longitude;
                                LastDistanceToCustomer = locationResult?.DistanceToCustomer;

                                // For users blocked to real time, the fix's timestamp is converted
                                // with the route's UTC offset through SetTimeToRealTime, using
                                // device-time rules because isServerTime is false.
                                if (Global.User.FlBlockVisitRealTime)
                                {
                                    if (locationResult.Location?.GetDateTime() != null)
                                    {
                                        var route = GetCustomerOrAgentRoute(Customer);

                                        GpsOrServerTime = SetTimeToRealTime(locationResult.Location.GetDateTime(), route, false);
                                    }

                                }

                                // A customer with latitude or longitude equal to 0 (or null)
                                // counts as having no GPS, so the distance check runs only for
                                // customers with a location. For example, with a limit of 200 and
                                // a distance of 350, the reason becomes OutOfMaximumRange. A null
                                // distance makes the comparison false, which gives
                                // NotHavingAnyProblem.
                                if (Customer.MtLatitude.GetValueOrDefault() == 0 || Customer.MtLongitude.GetValueOrDefault() == 0)
                                {
                                    LastReceivedNoGpsReason = PDA.NoGpsReasons.CustomerNotHaveGps;
                                }
                                else if (Global.Parameters.MtVisitDistanceLimitation != null && LastDistanceToCustomer > (decimal)Global.Parameters.MtVisitDistanceLimitation.Value)
                                {
                                    LastReceivedNoGpsReason = PDA.NoGpsReasons.OutOfMaximumRange;
                                }
                                else
                                {
                                    LastReceivedNoGpsReason = PDA.NoGpsReasons.NotHavingAnyProblem;
                                }
                                break;
                            }

                        case LocationManagerHelper.LocationResultStatus.PlayServicesWithProblem:
                            {
                                var errorMessage = locationResult.ErrorMessage;
                                // Google Play Services availability is queried again to get a
                                // status code that can be checked for user resolution.
                                int serviceAvailabilityResult = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(this);
                                if (GoogleApiAvailability.Instance.IsUserResolvableError(serviceAvailabilityResult))
                                {
                                    ControlUtils.NotificationShow(this,
                                        string.Format("Google Play Services is not taking location because of an error ({0}). Please try again later.", errorMessage),
                                        "Location Warning!",
                                        () =>
                                        {
                                            try
                                            {
                                                // The resolution intent is sent from the
                                                // notification's callback. Any exception is caught
                                                // and ignored, so a failed send only closes the
                                                // notification.
                                                GoogleApiAvailability.Instance.GetErrorResolutionPendingIntent(this, serviceAvailabilityResult, 0).Send();
                                            }
                                            catch (System.Exception)
                                            {

                                            }
                                        });
                                }
                                else
                                {
                                    ControlUtils.NotificationShow(this,
                                        string.Format("Google Play Services faced with an error ({0}). Location can not be taken.", errorMessage),
                                        "Location Warning!");
                                }

                                // The reason is recorded whichever message was shown.
                                LastReceivedNoGpsReason = PDA.NoGpsReasons.PlayServicesFailed;
                            }
                            break;
                        case LocationManagerHelper.LocationResultStatus.LocationServicesNotActive:
                            {
                                // The notification's callback opens the system location-source
                                // settings; failures to start that screen are ignored.
                                ControlUtils.NotificationShow(this,
                                    "Location Services are not active. Please activate the location services.",
                                    "Location Warning!",
                                    () =>
                                    {
                                        try
                                        {
                                            StartActivity(new Intent(Android.Provider.Settings.ActionLocationSourceSettings));
                                        }
                                        catch (System.Exception)
                                        {

                                        }
                                    });

                                LastReceivedNoGpsReason = PDA.NoGpsReasons.LocationServicesClosed;
                                break;
                            }
                        case LocationManagerHelper.LocationResultStatus.MockLocationTrue:
                            // The location helper itself reported mock location, so the same fixed
                            // values are used as in the earlier mock check.
                            SetFakeGps();
                            break;
                        default:
                            LastReceivedNoGpsReason = PDA.NoGpsReasons.StopLaunchWithUnknownReason;
                            break;
                    }
                }
            }

            // The loading dialog and buttons are only restored while the activity is not
            // finishing.
            if (!IsFinishing)
            {
                ControlUtils.LoadingHide();
                btnStartVisit.Enabled = true;
                btnTakeOrderWithoutVisit.Enabled = true;
            }
        }


        /// <summary>
        /// Müşterinin ya da temsilcinin rotasını al
        /// </summary>
        /// <param name="customer">Müşteri</param>
        /// <returns>Hangi araca bağlıysa rotası</returns>
        public static CUS.Route GetCustomerOrAgentRoute(CUS.Customer customer)
        {
            // Uses the customer's visit-plan route when there is no current agent id or when the
            // plan belongs to the current agent. Otherwise it uses the route of the current
            // agent's own visit plan.
            var visitPlan = customer.GetVisitPlan();
            return (Global.Agent?.IdAgent == null || visitPlan.IdAgent == Global.Agent.IdAgent) ? customer.GetVisitPlan().Route :
                CUS.VisitPlan.GetInstance(Global.Agent.IdVisitPlan).Route;
        }

        #endregion

        #region Start Visit

        /// <summary>
        /// Start Visit
        /// </summary>
        private void StartVisit()
        {
            try
            {
                // A visit counts as new and unplanned when no visit id exists and either an
                // activity id is set or no visit list is set. For example, IdVisit null,
                // IdVisitList 12 and IdActivity null leave the flag as it was.
                if (IdVisit == null && IdActivity != null)
                {
                    IsItNewUnplannedVisit = true;
                }
                else if (IdVisit == null && IdVisitList == null)
                {
                    IsItNewUnplannedVisit = true;
                }

                // Every identifier, the last location results, the no-GPS reason and the converted
                // time go to CreateVisit. IdVisit is passed as well so an existing visit can be
                // continued.
                var createdVisit = PDA.VisitManager.CreateVisit(Customer, IdVisitList, IdVisitListDetail, IdVisitType, LastReceivedLatitude, LastReceivedLongitude, LastReceivedNoGpsReason, LastDistanceToCustomer, IdActivity, IdActivityDate, IsItNewUnplannedVisit, GpsOrServerTime, IdVisit);

                // The customer is marked as visited so the next start-visit click on this customer
                // goes through the existing-visit check.
                CUS.Customer.SetCustomerAsVisited(Customer.IdCustomer);

                SetActiveVisit(createdVisit);

                // A finished day, or one with no flag at all, is reopened for today and saved. The
                // agent is then reloaded so that Global.Agent, which CheckFinishDay reads, sees
                // the new state.
                if (!Global.Agent.FlDayFinished.HasValue || Global.Agent.FlDayFinished.Value)
                {
                    var agent = CUS.Agent.GetInstance(Global.Agent.IdAgent);
                    agent.FlDayFinished = false;
                    agent.DtLastVisitListDay = DateTime.Today;
                    agent.Save(null);
                    Global.UserInfo.ReloadAgent();
                }

                // Observers are notified, the caller gets Ok and the activity closes; none of this
                // runs if an earlier step throws.
                GlobalEvents.OnVisitStarted();
                SetResult(Result.Ok);
                Finish();
            }
            catch (Exception ex)
            {
                // Any failure while creating the visit is shown as an error dialog and the
                // activity stays open.
                ZenviRo.Droid.ControlLibrary.ControlUtils.NotificationShow(this, ex.GetDetailedMessage(), Resource.String.Common_Error);
            }
        }

        /// <summary>
        /// Set active visit
        /// </summary>
        /// <param name="visit">Visit</param>
        private void SetActiveVisit(PDA.Visit visit)
        {
            // The given visit is handed to the global user info as the active visit.
            Global.UserInfo.SetActiveVisit(visit);
        }

        /// <summary>
        /// Set active visit
        /// </summary>
        private void SetActiveVisit()
        {
            // Continues the stored visit when it is not a new unplanned one and a visit id exists.
            // Otherwise the active visit is set from the activity id, the activity date and the
            // customer id.
            if (!IsItNewUnplannedVisit && IdVisit != null)
            {
                Global.UserInfo.SetActiveVisit(PDA.Visit.RetrieveByVisitId(IdVisit));
            }
            else
            {
                Global.UserInfo.SetActiveVisit(IdActivity, IdActivityDate, Customer.IdCustomer);
            }
        }

        /// <summary>
        /// Check finish day
        /// </summary>
        /// <param name="reason">Reason</param>
        /// <returns>Is done</returns>
        private bool CheckFinishDay(FinishDayCheckReason reason)
        {
            // Three outcomes are possible. If the day was finished today, starting a visit is
            // refused but taking an order without a visit is allowed. If the day is not finished
            // and the last visit-list day is not today, both are refused, with that date shown as
            // dd/MM/yyyy. Every other case, including a null agent id or a null flag, returns
            // true.
            if (Global.Agent.IdAgent.HasValue
                && Global.Agent.FlDayFinished.HasValue && Global.Agent.FlDayFinished.Value
                && Global.Agent.DtLastVisitListDay.GetValueOrDefault().Equals(DateTime.Today))
            {
                if (reason != FinishDayCheckReason.TakeOrderWithoutVisit)
                {
                    ControlUtils.NotificationShow(this, Resources.GetString(Resource.String.CustomerInfoActivity_YouAlreadyFinishedTheDay_Message), Resource.String.Common_Error);
                    return false;
                }
            }
            else if (Global.Agent.IdAgent.HasValue
                     && Global.Agent.FlDayFinished.HasValue && !Global.Agent.FlDayFinished.Value
                     && !Global.Agent.DtLastVisitListDay.GetValueOrDefault().Equals(DateTime.Today))
            {
                // Example: FlDayFinished false with DtLastVisitListDay set to the previous day;
                // the message names that date and the action is refused.
                ControlUtils.NotificationShow(this, string.Format(
                    GetString(Resource.String.CustomerInfoActivity_DayNotFinishedYou_Message),
                    Global.Agent.DtLastVisitListDay.GetValueOrDefault().ToString("dd/MM/yyyy")), Resource.String.Common_Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Show customer note
        /// </summary>
        private void ShowCustomerNote()
        {
            // A missing note gives null text. Both null and whitespace-only notes hide the label
            // instead of showing an empty line.
            tvCustomerNote.Text = Customer.CustomerNote?.DsNote;
            tvCustomerNote.Visibility = string.IsNullOrWhiteSpace(tvCustomerNote.Text)
                                        ? ViewStates.Gone
                                        : ViewStates.Visible;
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Dispose location wrapper
        /// </summary>
        private void DisposeLocationListener()
        {
            // The null check lets this run more than once without error; the property is cleared
            // so the disposed wrapper is not reused.
            if (LocationWrapper != null)
            {
                LocationWrapper.Dispose();
                LocationWrapper = null;
            }
        }

        /// <summary>
        /// Set fake gps
        /// </summary>
        private void SetFakeGps()
        {
            // The mock reason is stored with fixed coordinates so that CreateVisit records a
            // location together with the mock detection.
            LastReceivedNoGpsReason = PDA.NoGpsReasons.StopLaunchWithMockLocationDetected;
            LastReceivedLatitude = 48.870695m;
            LastReceivedLongitude = 2.332294m;
        }

        /// <summary>
        /// Synced
        /// </summary>
        /// <param name="dateTime">Date time</param>
        /// <param name="route">Route</param>
        /// <param name="isServerTime">Is server time</param>
        /// <returns>Synced date time</returns>
        public static DateTime? SetTimeToRealTime(DateTime? dateTime, CUS.Route route, bool isServerTime)
        {
            // Null input is returned unchanged. When a time is given, the route must be non-null
            // because its MtUtcOffset is read.
            var syncedDate = dateTime;
            if (dateTime != null)
            {
                if (!isServerTime)
                {
                    // For device time, the hours part of the device's UTC offset is subtracted and
                    // the route offset added, or a fixed 3 hours when the route has none. For
                    // example, 14:00 on a device at +2 with route offset 4 gives 12:00 and then
                    // 16:00.
                    var currentOffset = TimeZone.CurrentTimeZone.GetUtcOffset(dateTime.Value);
                    syncedDate = syncedDate?.AddHours(-currentOffset.Hours);

                    if (route.MtUtcOffset != null)
                    {
                        syncedDate = syncedDate?.AddHours(route.MtUtcOffset.Value);
                    }
                    else
                    {
                        syncedDate = syncedDate?.AddHours(3);
                    }
                }
                else if (route.MtUtcOffset != null)
                {
                    // For server time, a route offset shifts the time by minus 3 hours plus that
                    // offset; for example, 10:00 with offset 5 gives 12:00. Without a route
                    // offset, a server time is returned unchanged.
                    syncedDate = syncedDate?.AddHours(-3);
                    syncedDate = syncedDate?.AddHours(route.MtUtcOffset.Value);
                }
            }

            return syncedDate;
        }

        #endregion
        #region TSM

        /// <summary>
        /// Show existing visit found warnings
        /// </summary>
        private void ShowExistingVisitFoundWarnings()
        {
            // A plain visit (no activity id) and a TSM visit (activity id and date both set) get
            // different dialogs. When an activity id is set but its date is null, nothing is shown
            // and no visit starts.
            var existingVisit = PDA.Visit.RetrieveByVisitId(IdVisit);
            if (IdActivity == null)
            {
                ExistingStandardVisitWarnings(existingVisit);
            }
            else if (IdActivity != null && IdActivityDate != null)
            {
                ExistingTsmVisitWarnings(existingVisit);
            }
        }

        /// <summary>
        /// Show existing visit found warnings
        /// </summary>
        /// <param name="existingVisit">Existing visit</param>
        private void ExistingStandardVisitWarnings(PDA.Visit existingVisit)
        {
            // An unsent visit offers two choices: continue it through StartVisit, or start a new
            // unplanned visit with the visit list cleared. A sent or missing visit offers to start
            // a new one or to close the screen.
            if (existingVisit != null && !existingVisit.VrFlSent.GetValueOrDefault())
            {
                ControlUtils.ConfirmShow(
                    this,
                    Resources.GetString(Resource.String.CustomerInfoActivity_VisitWaitingToBeSent_Message),
                    Resource.String.Common_Warning,
                    Resource.String.Common_ContinueWithTheSameVisit_Button,
                    Resource.String.Common_VisitCanStillBeOpen_Message,
                    () =>
                    {
                        StartVisit();
                    },
                    async () =>
                    {
                        IsItNewUnplannedVisit = true;
                        IdVisitList = null;
                        await Handle_StartVisit();
                    });
            }
            else
            {
                ControlUtils.ConfirmShow(
                    this,
                    Resources.GetString(Resource.String.CustomerInfoActivity_VisitWasSentChangeVisit_Message),
                    Resource.String.Common_Warning,
                    Resource.String.Common_StartANewVisit_Button,
                    Resource.String.Common_ContinueAheadWithTheCurrentVisit_Button,
                    async () =>
                    {
                        IsItNewUnplannedVisit = true;
                        IdVisitList = null;
                        await Handle_StartVisit();
                    },
                    () =>
                    {
                        Finish();
                    });
            }
        }

        /// <summary>
        /// Show existing visit found warnings
        /// </summary>
        /// <param name="existingVisit">Existing visit</param>
        private void ExistingTsmVisitWarnings(PDA.Visit existingVisit)
        {
            // An unsent TSM visit resumes at once without asking. A sent or missing one shows an
            // information message and finishes the activity when it is closed.
            if (existingVisit != null && !existingVisit.VrFlSent.GetValueOrDefault())
            {
                StartVisit();
            }
            else
            {
                ControlUtils.NotificationShow(this, Resource.String.CustomerInfoActivity_VisitAlreadySent_Message, Resource.String.Common_Information, Finish);
            }
        }
        #endregion

        #region Events


        /// <summary>
        /// Request code taken when the activity is built; the notes row uses it, and
        /// OnActivityResult uses it to refresh the note.
        /// </summary>
        public int CustomerNoteRequestCode = GlobalEvents.GetNextRequestCode();
        void llClassification_Click(object sender, System.EventArgs e)
        {
            // Toggles the classification section and turns its arrow to match.
            llClassificationChild.CollapseOrExpandView(ivClassificationDropdown);
        }

        void llOtherAttributes_Click(object sender, System.EventArgs e)
        {
            // Toggles the extra-attributes section and turns its arrow to match.
            llOtherAttributesChild.CollapseOrExpandView(ivOtherAttributesDropdown);
        }

        void LlCustomerAddress_Click(object sender, EventArgs e)
        {
            // Closed location services lead to a prompt that can open the settings. Otherwise a
            // last fix gives directions from it to the customer, and without a fix only the
            // customer's position is shown. The customer coordinates are read with .Value because
            // this handler is wired only when both exist.
            if (LastReceivedNoGpsReason == PDA.NoGpsReasons.LocationServicesClosed)
            {
                ControlUtils.ConfirmShow(
                    this,
                    Resource.String.Common_LocationServicesClosed_Title,
                    Resources.GetString(Resource.String.Common_SetLocationServices_Message),
                    () =>
                    {
                        StartActivity(new Intent(Android.Provider.Settings.ActionLocationSourceSettings));
                    }
                );
                return;
            }
            else if (LastReceivedLatitude != null && LastReceivedLongitude != null)
            {
                MapsHelper.ShowDirectionsOnMap(Global.Parameters.IdMapProvider.ObjectToEnum<APP.MapProviders>(),
                    this, LastReceivedLatitude.Value, LastReceivedLongitude.Value, Customer.MtLatitude.Value,
                    Customer.MtLongitude.Value);
                return;
            }
            MapsHelper.ShowLocationOnMap(Global.Parameters.IdMapProvider.ObjectToEnum<APP.MapProviders>(), this, Customer.MtLatitude.Value, Customer.MtLongitude.Value);
        }

        void LlCustomerAccountingHistoryOrange_Click(object sender, EventArgs e)
        {
            // The orange row is shown only for direct customers with overdue open items, so it
            // always opens AccountingHistory.
            StartActivity(new Intent(this, typeof(AccountingHistory))
                .PutExtra("IdCustomerLongKey", Customer.IdCustomer.GetValueOrDefault()));
        }

        void LlCustomerAccountingHistoryGrey_Click(object sender, EventArgs e)
        {
            // The grey row opens AccountingHistory for direct customers and
            // TransactionHistoryActivity for all others, each with its own extra key.
            if (Customer.IsDirectCustomer)
            {
                StartActivity(new Intent(this, typeof(AccountingHistory))
                    .PutExtra("IdCustomerLongKey", Customer.IdCustomer.GetValueOrDefault()));
            }
            else
            {
                StartActivity(new Intent(this, typeof(TransactionHistoryActivity))
                    .PutExtra("TransactionHistoryActivityIdCustomerLongKey", Customer.IdCustomer.GetValueOrDefault())
                );
            }
        }
        #endregion
    }
}
