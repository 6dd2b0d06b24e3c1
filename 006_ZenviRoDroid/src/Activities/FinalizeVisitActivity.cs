/*
 * Shows a summary of the current visit (customer, duration, tasks, order totals), checks whether
 * the visit may be closed, and closes it. OnCreate binds the views, then StartUp reads
 * Global.Visit and the customer, picks the visit type, and runs CheckVisitsForFinalize (which can
 * disable the finalize button), CheckGpsCoordinates and PrepareNoSalesReason in that order. A
 * finalize click goes through FinalizeVisit's checks for permission, visit type, no-sales reason
 * and unfinished tasks, then a confirmation that awaits Handle_FinishVisit. Location state (last
 * coordinates, distance, NoGpsReason and GPS-derived time) is written by
 * InitializeLocationTracking or SetFakeGps, and read by the address click handler and FinishVisit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Common;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.UI.Root;

namespace ZenviRo.Droid.Activities
{
    [Activity(Label = "@string/FinalizeVisitActivity_Title",
       ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
       WindowSoftInputMode = Android.Views.SoftInput.StateHidden)]
    public partial class FinalizeVisitActivity : BaseActivity
    {
        #region Properties

        private TextView tvCustomerId;
        private TextView tvCustomerTitle;
        private TextView tvCustomerChannel;
        private TextView tvCustomerPhone;
        private TextView tvCustomerAddress;
        private LinearLayout llCustomerAddress;
        private ImageView ivCustomerAddress;
        private TextView tvVisitDuration;
        private LinearLayout llTypeOfTheVisit;
        private TextView tvTypeOfTheVisit;
        private TextView tvNumberOfPhotos;
        private TextView tvNumberOfFilledInSurvey;
        private TextView tvTasksExecutedTotal;
        private LinearLayout llSummaryAndReason;
        private RecyclerView rcvVisitTotals;
        private LinearLayout llNoSalesReason;
        private TELREVIOSpinner spnNoSalesReason;
        private Button btnFinalizeVisit;
        private Button btnPostponeVisit;
        private LinearLayout llComment;
        private EditText etCommentTemplate;

        private GenericSpinnerAdapter<CUS.NoSalesReason> NoSalesReasonAdapter { get; set; }
        private bool IsUnfinishedTaskExists { get; set; }
        /// <summary>
        /// Starts as NotDetectedYet and is overwritten by InitializeLocationTracking or SetFakeGps.
        /// The address click handler reads it: ReceivedButDisabled sends the user to location
        /// settings instead of opening a map.
        /// </summary>
        private PDA.NoGpsReasons LastReceivedNoGpsReason { get; set; } = PDA.NoGpsReasons.NotDetectedYet;
        /// <summary>
        /// Distance reported with the last successful location. InitializeLocationTracking compares
        /// it with Global.Parameters.MtVisitDistanceLimitation to decide on IsVeryFar.
        /// </summary>
        private decimal? LastDistanceToCustomer { get; set; }
        private decimal? LastReceivedLatitude { get; set; }
        private decimal? LastReceivedLongitude { get; set; }
        /// <summary>
        /// Set only when the user has FlBlockVisitRealTime and the location carries a time.
        /// Otherwise it stays null and is passed to VisitManager.FinalizeVisit as null.
        /// </summary>
        private DateTime? GpsOrServerTime { get; set; }
        /// <summary>
        /// Per-instance request code used for the postpone screen. OnActivityResult closes this
        /// activity only when an Ok result comes back with this exact code.
        /// </summary>
        private int ActivityRequestCode { get; set; } = GlobalEvents.GetNextRequestCode();
        private ControlLibrary.LocationManagerHelper.LocationWrapper LocationWrapper { get; set; }
        private CUS.Customer Customer { get; set; }
        private CUS.VisitType CurrentVisitType { get; set; }
        private List<CUS.VisitType> VisitTypes { get; set; }
        /// <summary>
        /// Matches the permission request made in FinalizeVisit to its callback in
        /// OnRequestPermissionsResult.
        /// </summary>
        private const int AccessFineLocationPermissionRequest = 1001;

        #endregion

        #region Methods

        /// <summary>
        /// SetContentView must come before SetControlsAndEvents, because FindViewById only finds
        /// views once the layout is inflated. SetControlsAndEvents must come before StartUp,
        /// because StartUp writes into those view fields.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.FinalizeVisitActivity);

            SetControlsAndEvents();
            StartUp();
        }

        protected override void OnStop()
        {
            base.OnStop();
        }

        /// <summary>
        /// Releases the location wrapper, if one exists, when the activity is torn down.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();

            DisposeLocationListener();
        }

        protected override void OnResume()
        {
            base.OnResume();
        }

        /// <summary>
        /// An Ok result from the screen opened by btnPostponeVisit_Click closes this screen as
        /// well. Other request codes and non-Ok results only reach the base implementation.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            if (resultCode.Equals(Result.Ok))
            {
                if (requestCode == ActivityRequestCode)
                {
                    Finish();
                }
            }

            base.OnActivityResult(requestCode, resultCode, data);
        }

        /// <summary>
        /// Only the fine-location request code counts here, and only when its first result is
        /// granted. In that case FinalizeVisit runs again from the start, so its other checks still
        /// apply. A denial leaves the screen as it is.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            // call base
            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            if (requestCode == AccessFineLocationPermissionRequest && grantResults.Length > 0 && grantResults[0] == Permission.Granted)
            {
                FinalizeVisit();
            }
        }

        /// <summary>
        /// Toolbar icon and colour overrides that give this screen the visit look.
        /// </summary>
        public override int? ToolbarIconResourceId
        {
            get
            {
                return Resource.Mipmap.ic_visit;
            }
        }

        public override int? ToolbarBackgroundColorResourceId
        {
            get
            {
                return Resource.Color.color_visit;
            }
        }

        private void SetControlsAndEvents()
        {
            tvCustomerId = FindViewById<TextView>(Resource.Id.FinalizeVisitActivity_tvCustomerId);
            tvCustomerTitle = FindViewById<TextView>(Resource.Id.FinalizeVisitActivity_tvCustomerTitle);
            tvCustomerChannel = FindViewById<TextView>(Resource.Id.FinalizeVisitActivity_tvCustomerChannel);
            tvCustomerPhone = FindViewById<TextView>(Resource.Id.FinalizeVisitActivity_tvCustomerPhone);
            tvCustomerAddress = FindViewById<TextView>(Resource.Id.FinalizeVisitActivity_tvCustomerAddress);
            llCustomerAddress = FindViewById<LinearLayout>(Resource.Id.FinalizeVisitActivity_llCustomerAddress);
            ivCustomerAddress = FindViewById<ImageView>(Resource.Id.FinalizeVisitActivity_ivCustomerAddress);
            tvVisitDuration = FindViewById<TextView>(Resource.Id.FinalizeVisitActivity_tvVisitDuration);
            llTypeOfTheVisit = FindViewById<LinearLayout>(Resource.Id.FinalizeVisitActivity_llTypeOfTheVisit);
            tvTypeOfTheVisit = FindViewById<TextView>(Resource.Id.FinalizeVisitActivity_tvTypeOfTheVisit);
            tvNumberOfPhotos = FindViewById<TextView>(Resource.Id.FinalizeVisitActivity_tvNumberOfPhotos);
            tvNumberOfFilledInSurvey = FindViewById<TextView>(Resource.Id.FinalizeVisitActivity_tvNumberOfFilledInSurvey);
            tvTasksExecutedTotal = FindViewById<TextView>(Resource.Id.FinalizeVisitActivity_tvTasksExecutedTotal);
            llSummaryAndReason = FindViewById<LinearLayout>(Resource.Id.FinalizeVisitActivity_llSummaryAndReason);
            rcvVisitTotals = FindViewById<RecyclerView>(Resource.Id.FinalizeVisitActivity_rcvVisitTotals);
            // The RecyclerView needs a layout manager before PrepareNoSalesReason gives it the
            // totals adapter. Here that is a vertical list, not reversed.
            rcvVisitTotals.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));
            llNoSalesReason = FindViewById<LinearLayout>(Resource.Id.FinalizeVisitActivity_llNoSalesReason);
            spnNoSalesReason = FindViewById<TELREVIOSpinner>(Resource.Id.FinalizeVisitActivity_spnNoSalesReason);
            btnFinalizeVisit = FindViewById<Button>(Resource.Id.FinalizeVisitActivity_btnFinalizeVisit);
            btnPostponeVisit = FindViewById<Button>(Resource.Id.FinalizeVisitActivity_btnPostponeVisit);
            etCommentTemplate = FindViewById<EditText>(Resource.Id.FinalizeVisitActivity_etCommentTemplate);
            llComment = FindViewById<LinearLayout>(Resource.Id.FinalizeVisitActivity_llComment);

            // Only these three handlers are wired at startup. The address click handler is added
            // later in StartUp, and only when the customer has coordinates.
            btnFinalizeVisit.Click += btnFinalizeVisit_Click;
            btnPostponeVisit.Click += btnPostponeVisit_Click;
            llTypeOfTheVisit.Click += LlTypeOfTheVisit_Click;
        }

        private void StartUp()
        {
            // Every later step depends on this customer loaded from the current global visit.
            Customer = CUS.Customer.GetInstance(Global.Visit.IdCustomer);

            // Joins the customer id and ERP code with a backslash, and uses "-" when the ERP code
            // is empty. For example, id 42 with no ERP code shows "42 \ -".
            tvCustomerId.Text = "{0} \\ {1}".With(Customer.IdCustomer.Value.ToString(), (Customer.DsErpCode.IsNullOrEmpty()) ? "-" : Customer.DsErpCode);
            tvCustomerTitle.Text = string.Format("{0} \\ {1}", Customer.DsTitle, Customer.DsSignboard);
            tvCustomerChannel.Text = Customer.DsChannelGroup;
            // Shows the first stored telephone, or "-" when the customer has none.
            tvCustomerPhone.Text = Customer.Telephones.Any() ? Customer.Telephones.First().DsTelephone : "-";
            tvCustomerAddress.Text = Customer.DsAddress;
            // A customer missing either coordinate gets no map icon and a non-clickable address
            // row. The Clickable flag then decides below whether a click handler is attached.
            if (Customer.MtLatitude == null || Customer.MtLongitude == null)
            {
                ivCustomerAddress.Visibility = ViewStates.Gone;
                llCustomerAddress.Clickable = false;
            }
            else
            {
                llCustomerAddress.Clickable = true;
            }

            if (llCustomerAddress.Clickable)
            {
                // Inside this handler the customer coordinates are non-null, because the handler
                // is attached only when both exist. If GPS was last found disabled, it offers the
                // location settings. Otherwise it shows directions from the last received position
                // when both coordinates are known, or just the customer's location when they are
                // not.
                llCustomerAddress.Click += (a, e) =>
                {
                    if (LastReceivedNoGpsReason == PDA.NoGpsReasons.ReceivedButDisabled)
                    {
                        ControlUtils.ConfirmShow(this, Resource.String.Warning, Resources.GetString(Resource.String.GpsIsDisabled),
                        () =>
                        {
                            StartActivity(new Intent(Android.Provider.Settings.ActionLocationSourceSettings));
                        });
                    }
                    else if (LastReceivedLatitude != null && LastReceivedLongitude != null)
                    {
                        MapsHelper.ShowDirectionsOnMap(Global.Parameters.IdMapProvider.ObjectToEnum<APP.MapProviders>(),
                            this, LastReceivedLatitude.Value, LastReceivedLongitude.Value, Customer.MtLatitude.Value, Customer.MtLongitude.Value);
                    }
                    else
                    {
                        MapsHelper.ShowLocationOnMap(Global.Parameters.IdMapProvider.ObjectToEnum<APP.MapProviders>(),
                            this, Customer.MtLatitude.Value, Customer.MtLongitude.Value);
                    }
                };
            }

            // The duration is measured from the visit start, and a missing start time gives zero.
            // It is formatted from the Hours, Minutes and Seconds parts. For example, a start 1 h
            // 5 min 9 s ago shows "01:05:09".
            var visitDuration = DateTime.Now.Subtract(Global.Visit.DtVisitStart ?? DateTime.Now);
            tvVisitDuration.Text = $"{visitDuration.Hours.ToString("D2")}:{visitDuration.Minutes.ToString("D2")}:{visitDuration.Seconds.ToString("D2")}";
            tvNumberOfPhotos.Text = "-";
            tvNumberOfFilledInSurvey.Text = "-";
            var tasks = TSM.TaskCustomer.RetrieveByCustomer(Customer.IdCustomer);
            // A task counts as executed when it has either an external customer activity or a
            // configuration answer. For example, 3 such tasks out of 5 show "3/5".
            tvTasksExecutedTotal.Text = $"{tasks.Count(t => t.TaskExternalCustomerActivity!=null || t.TaskConfigurationCustomerAnswer != null) }/{tasks.Count}";

            // Uses the visit's stored type when it has one.
            if (Global.Visit.IdVisitType != null)
            {
                CurrentVisitType = CUS.VisitType.GetInstance(Global.Visit.IdVisitType);
            }

            // If no stored type resolved to an id, the default type for the route's channel type
            // and face call is used instead. The full list for the same pair feeds the selection
            // dialog in LlTypeOfTheVisit_Click.
            var route = CUS.Route.GetInstance(Global.Visit.Route.IdRoute);
            if (CurrentVisitType?.IdVisitType == null)
            {
                CurrentVisitType = CUS.VisitType.RetrieveDefaultVisitType(Global.Visit.Route.IdRouteChannelType, route.IdFaceCall);
            }
            VisitTypes = CUS.VisitType.RetrieveAll(Global.Visit.Route.IdRouteChannelType, route.IdFaceCall);

            tvTypeOfTheVisit.Text = CurrentVisitType?.IdVisitType != null ? CurrentVisitType.DsVisitType : "-";

            // Audit, certification and work-with visits cannot be postponed, so the postpone
            // button is hidden for them.
            if (CurrentVisitType?.FlAuditVisit == true || CurrentVisitType?.FlCertificationVisit == true || CurrentVisitType?.FlWorkwithVisit == true)
            {
                btnPostponeVisit.Visibility = ViewStates.Gone;
            }
            else
            {
                btnPostponeVisit.Visibility = ViewStates.Visible;
            }

            // The order here matters. CheckVisitsForFinalize may disable the finalize button, and
            // CheckGpsCoordinates returns early when the button is disabled.
            CheckVisitsForFinalize();
            CheckGpsCoordinates();
            PrepareNoSalesReason();

            // The comment box is shown only when the visit has an activity id.
            llComment.Visibility = Global.Visit.IdActivity != null ? ViewStates.Visible : ViewStates.Gone;
        }

        /// <summary>
        /// This also runs again after the visit type changes, so it first makes the reason panel
        /// visible and then decides afresh which of three states applies.
        /// </summary>
        private void PrepareNoSalesReason()
        {
            llNoSalesReason.Visibility = ViewStates.Visible;

            // When orders exist, totals are shown and no reason is asked for.
            var orders = ORD.Order.RetrieveByCustomer(Global.Visit?.IdCustomer, Global.Visit?.IdVisit);
            if (orders.Any())
            {
                var items = new List<ListItem>();
                // Order lines from all orders are grouped by their product's first category. Each
                // group's net and net-plus-tax sums treat missing values as 0 and are rounded to 2
                // decimals. For example, net 10.40 and 5.25 with taxes 1.87 and 0.95 give Price
                // 15.65 and PriceWithTax 18.47.
                items.AddRange(orders.SelectMany(o => o.OrderDetails)
                    .GroupBy(g => g.Product.IdCategory1)
                    .Select(d => new VisitTotalsItem
                    {
                        CategoryName = d.First().Product.Category.DsCategory,
                        PriceWithTax = Math.Round(d.Sum(a => (a.MtPriceNet ?? 0) + (a.MtTaxAmount ?? 0)), 2),
                        Price = Math.Round(d.Sum(a => (a.MtPriceNet ?? 0)), 2)
                    })
                    .ToList());

                var adapter = new VisitTotalsAdapter(items);
                rcvVisitTotals.SetAdapter(adapter);

                llNoSalesReason.Visibility = ViewStates.Gone;
            }
            else if (!Customer.IsVirtualOnRoute && (CurrentVisitType?.IdVisitType == null || CurrentVisitType.FlOrderMandatory))
            {
                // The spinner items are keyed by reason id (0 when null) and labelled by
                // description, with a "select" prompt. They are filled with addNull: true, and
                // FinalizeVisit treats a null selected item as no reason chosen.
                NoSalesReasonAdapter = new GenericSpinnerAdapter<CUS.NoSalesReason>(this, m => m.IdNoSalesReason ?? 0, n => n.DsNoSalesReason, GetString(Resource.String.SelectOption));
                NoSalesReasonAdapter.Items.ReplaceAllExistingItems(CUS.NoSalesReason.RetrieveAll(), addNull: true);
                spnNoSalesReason.Adapter = NoSalesReasonAdapter;
            }
            else
            {
                llNoSalesReason.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// The checks run in a fixed order, and each failing check returns before the confirmation.
        /// If either location permission is missing, only fine location is requested, and the
        /// permission callback calls this method again on a grant.
        /// </summary>
        private void FinalizeVisit()
        {
            if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.AccessFineLocation) != (int)Permission.Granted
                || ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.AccessCoarseLocation) != (int)Permission.Granted)
            {
                ActivityCompat.RequestPermissions(this, new string[] { Android.Manifest.Permission.AccessFineLocation }, AccessFineLocationPermissionRequest);
                return;
            }
            if (CurrentVisitType?.IdVisitType == null)
            {
                ControlUtils.NotificationShow(this, Resource.String.YouMustSelectTheVisitType, Resource.String.Warning);
                return;
            }
            // The reason is required only while its panel is visible, that is, only in
            // PrepareNoSalesReason's middle case.
            if (llNoSalesReason.Visibility == ViewStates.Visible && spnNoSalesReason.SelectedItem<CUS.NoSalesReason>() == null)
            {
                ControlUtils.NotificationShow(this, Resource.String.YouMustSelectTheReasonWhyNotSalesMade, Resource.String.Warning);
                return;
            }

            if (IsUnfinishedTaskExists)
            {
                ControlUtils.NotificationShow(this, Resource.String.UnfinishedTasksExists, Resource.String.Warning);
                return;
            }

            // After confirmation, the finishing work runs asynchronously through
            // Handle_FinishVisit.
            ControlUtils.ConfirmShow(this, Resource.String.AreYouSure, async () =>
            {
                await Handle_FinishVisit();
            });
        }

        /// <summary>
        /// The global visit is not changed directly. A copy is stamped with the chosen visit type
        /// and handed to VisitManager.FinalizeVisit, together with the last coordinates (possibly
        /// null), the selected reason id (null when none), the comment and GpsOrServerTime.
        /// </summary>
        private void FinishVisit()
        {
            try
            {
                var visitCopy = Global.Visit.GetCopy();
                visitCopy.IdVisitType = CurrentVisitType?.IdVisitType;
                PDA.VisitManager.FinalizeVisit(visitCopy, LastReceivedLatitude, LastReceivedLongitude, spnNoSalesReason.SelectedItem<CUS.NoSalesReason>()?.IdNoSalesReason, etCommentTemplate.Text, GpsOrServerTime);

                // The global visit info is cleared only after FinalizeVisit returns. If it throws,
                // the catch shows the error and both the global visit and this screen stay as they
                // were.
                Global.ClearVisitInfo();

                ControlUtils.ShowToast(this, Resource.String.VisitFinalized, ToastLength.Long);

                // The Ok result lets the caller react. GlobalEvents.OnVisitFinalized is raised
                // after Finish has been requested.
                SetResult(Result.Ok);
                Finish();
                GlobalEvents.OnVisitFinalized();
            }
            catch (Exception e)
            {
                ControlUtils.NotificationShow(this, e.GetDetailedMessage(), Resource.String.GeneralMessageError);
            }
        }

        /// <summary>
        /// Collects blocking errors and non-blocking warnings, shows errors in preference to
        /// warnings, and enables the finalize button only when there are no errors.
        /// </summary>
        private void CheckVisitsForFinalize()
        {
            var warningText = new List<string>();
            var errorText = new List<string>();

            // An ongoing survey blocks finalizing, and the mandatory-survey checks are skipped in
            // that case.
            if (Global.Visit.OnGoingSurveyIds.Any())
            {
                errorText.Add(this.Resources.GetString(Resource.String.OnGoingSurveysExists));
            }
            else
            {
                // Audit visits look only at mandatory surveys of type 3, using the customer's
                // answered survey ids. Other visit types, except certification and work-with,
                // require a stored result for this visit and user on every mandatory survey.
                if (CUS.VisitType.GetInstance(Global.Visit.IdVisitType).FlAuditVisit)
                {
                    if (Customer.Surveys.Any(s => s.IdSurveyType == 3 && s.FlMandatory && !Customer.AnsweredSurveyIDs.Contains(s.IdSurvey)))
                    {
                        errorText.Add(Resources.GetString(Resource.String.AllMandatorySurveysMustBeAnswered));
                    }
                }
                else if (!CUS.VisitType.GetInstance(Global.Visit.IdVisitType).FlCertificationVisit && !CUS.VisitType.GetInstance(Global.Visit.IdVisitType).FlWorkwithVisit)
                {
                    if (Customer.Surveys.Any(s => s.FlMandatory && !SUR.Result.RetrieveVisitResult(Global.Visit.IdVisit, s.IdSurvey, Global.User.IdUser).IdResult.HasValue))
                    {
                        errorText.Add(Resources.GetString(Resource.String.AllMandatorySurveysMustBeAnswered));
                    }
                }
            }

            // For audit, certification and work-with types, the only possible addition here is a
            // warning. It applies to audit visits when the customer has type 3 surveys and none of
            // the visit's TSM activity surveys were answered.
            if (CurrentVisitType?.FlAuditVisit == true || CurrentVisitType?.FlCertificationVisit == true || CurrentVisitType?.FlWorkwithVisit == true)
            {
                if (CurrentVisitType?.FlAuditVisit == true &&
                    Customer.Surveys.Where(s => s.IdSurveyType == 3).Count() > 0 &&
                    !Global.Visit.HasAnsweredTsmActivitySurveys)
                    warningText.Add(Resources.GetString(Resource.String.AtLeastOneAuditShouldBeAnswered));
            }
            else
            {
                // The remaining checks apply to ordinary visit types, and each adds its own error
                // line.
                if (SUR.ResultAep.IsCustomerHasUnansweredAepQuestion(Customer))
                    errorText.Add(Resources.GetString(Resource.String.AepQuestionNotAnswered));

                // Each planogram adds an error if its result is still ongoing. If answers are
                // mandatory, it needs a valid, unsent detail with an approval value. If photos are
                // mandatory, it needs a valid, unsent detail with at least one valid, unsent
                // photo.
                foreach (var aepPlan in Customer.AepPlanograms)
                {
                    var resultAepPlano = SUR.ResultAepPlanogram.RetrieveByIdAepPlanogram(aepPlan.IdAepPlanogram, Customer.IdCustomer, Global.Visit.IdVisit);
                    if (resultAepPlano.VrFlOngoing)
                        errorText.Add(string.Format(Resources.GetString(Resource.String.PlanogramOpen), aepPlan.DsAepPlanogram));

                    if (aepPlan.FlMandatoryAnswer)
                        if (!resultAepPlano.ResultAepPlanogramDetails.Any(d => d.Valid && !d.VrFlSent && d.FlApproved != null))
                            errorText.Add(String.Format(GetString(Resource.String.PlanogramNotConfirmed), aepPlan.DsAepPlanogram));
                    if (aepPlan.FlMandatoryPhotoAnswer)
                        if (!resultAepPlano.ResultAepPlanogramDetails.Any(d => d.Valid && !d.VrFlSent && d.ResultAepPlanogramDetailPhotos.Any(p => p.Valid && !p.VrFlSent)))
                            errorText.Add(String.Format(GetString(Resource.String.PlanogramPhotoNotFound), aepPlan.DsAepPlanogram));
                }

                // Equipment results for this customer and visit count as blocking while any is
                // ongoing. If any equipment of the customer requires an answer, at least one
                // result must exist.
                var visitEquipments = SUR.ResultAepEquipment.RetrieveByIdCustomerAndVisit(Customer.IdCustomer, Global.Visit.IdVisit);
                if (visitEquipments.Where(r => r.VrFlOngoing).Any())
                {
                    errorText.Add(Resources.GetString(Resource.String.EquipmentsOngoing));
                }

                if (Customer.AepEquipments.Any(ae => ae.FlMandatoryAnswer) && !visitEquipments.Any())
                {
                    errorText.Add(Resources.GetString(Resource.String.AtLeastOneEquipmentShouldBeFilled));
                }

                // The inventory check applies only to customers with FlPosMandatory, whose dealer
                // does not exempt the memory audit, and who have no memory audit for this route.
                if (Customer.FlPosMandatory && !Customer.Dealer.FlMemAuditNotMandatory && !Customer.IsMemAuditFound(Global.Visit.IdRoute))
                {
                    var customerInventories = MEM.CustomerInventory.RetrieveByCustomer(Customer.IdCustomer);
                    // It blocks when a scanned-category inventory item has a non-zero route and
                    // the existing audit belongs to a different route than the visit.
                    if (customerInventories.Any(k => k.Model.ModelCategory.FlScan && k.IdRoute.GetValueOrDefault() != 0) && MEM.Audit.RetrieveExistingAudit(Customer.IdCustomer).IdRoute != Global.Visit.IdRoute)
                    {
                        errorText.Add(Resources.GetString(Resource.String.InventoryDisplayOpenMessage));
                    }
                }

                var customerPhoto = PDA.PhotoActivity.RetrieveByIdCustomerAndVisit(Customer.IdCustomer, Global.Visit.IdVisit);
                // A photo activity started in this visit must have at least one valid "after"
                // photo detail.
                if (customerPhoto.IdPhotoActivity != null && !customerPhoto.PhotoActivityDetails.Any(p => p.Valid && p.FlAfter))
                {
                    errorText.Add(Resources.GetString(Resource.String.AtLeastOnePhotoActivityShouldBeFilled));
                }
            }

            // Messages are joined one per line, so all failing checks appear in one notification.
            if (errorText.Any())
                ControlUtils.NotificationShow(this, String.Join("\n", errorText), Resource.String.GeneralMessageError);
            else if (warningText.Any())
                ControlUtils.NotificationShow(this, String.Join("\n", warningText), Resource.String.Warning);

            btnFinalizeVisit.Enabled = !errorText.Any();
        }

        private void DisposeLocationListener()
        {
            LocationWrapper?.Dispose();
        }

        /// <summary>
        /// The loading overlay is shown and the GPS reason reset first. While a real fix is
        /// awaited, both action buttons are disabled. A null response leaves the reason at
        /// NotDetectedYet.
        /// </summary>
        private async System.Threading.Tasks.Task InitializeLocationTracking()
        {
            ControlUtils.LoadingShow(this, Resources.GetString(Resource.String.LocationToBeDetermined));
            LastReceivedNoGpsReason = PDA.NoGpsReasons.NotDetectedYet;

            // With mock locations switched on, no fix is requested and fixed coordinates are
            // recorded through SetFakeGps.
            if (ControlUtils.IsMockLocationOn(this))
            {
                SetFakeGps();
            }
            else
            {
                btnFinalizeVisit.Enabled = false;
                btnPostponeVisit.Enabled = false;

                var locationResponse = await LocationWrapper.GetLocation();
                if (locationResponse != null)
                {
                    if (locationResponse.LocationResultStatus == ControlLibrary.LocationManagerHelper.LocationResultStatus.Success)
                    {
                        LastReceivedLatitude = (decimal)locationResponse?.Location.Latitude;
                        LastReceivedLongitude = (decimal)locationResponse?.Location.Longitude;
                        LastDistanceToCustomer = locationResponse.DistanceToCustomer;

                        // For users with FlBlockVisitRealTime, the location's time is converted
                        // through the customer's route into GpsOrServerTime.
                        if (Global.User.FlBlockVisitRealTime)
                        {
                            if (locationResponse.Location?.GetDateTime() is DateTime)
                            {
                                var customerRoute = CustomerInfoActivity.GetCustomerOrAgentRoute(Customer);
                                if (locationResponse.Location?.GetDateTime() != null)
                                {
                                    GpsOrServerTime = CustomerInfoActivity.SetTimeToRealTime(locationResponse.Location.GetDateTime(), customerRoute, false);
                                }
                            }
                        }

                        // A customer coordinate that is missing or zero makes the reason
                        // CustomerCoordinatesAreNotSet. Otherwise a distance beyond the configured
                        // limit gives IsVeryFar. For example, a limit of 200 and a distance of 350
                        // give IsVeryFar, while 150 gives ReceivedAndEnabled.
                        if ((Customer.MtLatitude ?? 0) == 0 || (Customer.MtLongitude ?? 0) == 0)
                        {
                            LastReceivedNoGpsReason = PDA.NoGpsReasons.CustomerCoordinatesAreNotSet;
                        }
                        else if (Global.Parameters.MtVisitDistanceLimitation != null
                            && LastDistanceToCustomer > (decimal)Global.Parameters.MtVisitDistanceLimitation)
                        {
                            LastReceivedNoGpsReason = PDA.NoGpsReasons.IsVeryFar;
                        }
                        else
                        {
                            LastReceivedNoGpsReason = PDA.NoGpsReasons.ReceivedAndEnabled;
                        }
                    }
                    else if (locationResponse.LocationResultStatus == ControlLibrary.LocationManagerHelper.LocationResultStatus.GoogleApiConnectionFailed)
                    {
                        // The Play Services availability is checked to decide whether the user can
                        // fix the error. If so, the dialog's action sends the resolution intent,
                        // and any failure to send is ignored.
                        var errorText = locationResponse.ErrorMessage;
                        var serviceAvailabilityResult = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(this);
                        var isUserResolvableError = GoogleApiAvailability.Instance.IsUserResolvableError(serviceAvailabilityResult);

                        if (isUserResolvableError)
                            ControlUtils.NotificationShow(this,
                                String.Format("Google Play Services is not taking location because of an error ({0}). Please try again later.", errorText),
                                "Location Warning!",
                                () =>
                                {
                                    try
                                    {
                                        GoogleApiAvailability.Instance.GetErrorResolutionPendingIntent(this, serviceAvailabilityResult, 0).Send();
                                    }
                                    catch (Exception) { }
                                });
                        else
                            ControlUtils.NotificationShow(this,
                                String.Format("Google Play Services faced with an error ({0}). Location can not be taken.", errorText),
                                "Location Warning!");

                        LastReceivedNoGpsReason = PDA.NoGpsReasons.NotReceived;
                    }
                    else if(locationResponse.LocationResultStatus == ControlLibrary.LocationManagerHelper.LocationResultStatus.GpsOrNetworkNotEnabled)
                    {
                        // The dialog's action opens the location settings. Recording
                        // ReceivedButDisabled makes the address row offer those settings too.
                        ControlUtils.NotificationShow(this, "Location Services are not active. Please activate the location services.",
                            "Location Warning!",
                            () =>
                            {
                                try
                                {
                                    StartActivity(new Intent(Android.Provider.Settings.ActionLocationSourceSettings));
                                }
                                catch (Exception) { }
                            });

                        LastReceivedNoGpsReason = PDA.NoGpsReasons.ReceivedButDisabled;
                    }
                    else if (locationResponse.LocationResultStatus == ControlLibrary.LocationManagerHelper.LocationResultStatus.FakeLocationDetected)
                    {
                        SetFakeGps();
                    }
                    else
                    {
                        LastReceivedNoGpsReason = PDA.NoGpsReasons.NotDetectedYet;
                    }
                }
            }

            // The overlay is hidden and the buttons re-enabled only while the activity is not
            // finishing. This covers every path, including the mock-location path.
            if (!IsFinishing)
            {
                ControlUtils.LoadingHide();
                btnFinalizeVisit.Enabled = true;
                btnPostponeVisit.Enabled = true;
            }
        }

        /// <summary>
        /// Marks the location as fake and assigns fixed literal coordinates, which FinishVisit then
        /// sends instead of a real fix.
        /// </summary>
        private void SetFakeGps()
        {
            LastReceivedNoGpsReason = PDA.NoGpsReasons.IsFakeActivate;
            LastReceivedLatitude = (decimal?)48.870695m;
            LastReceivedLongitude = (decimal?)2.332294m;
        }

        private void CheckGpsCoordinates()
        {
            // This runs after CheckVisitsForFinalize, so a visit already blocked by errors gets no
            // location prompt.
            if (!btnFinalizeVisit.Enabled)
            {
                return;
            }

            // Agents with GPS enabled are asked to capture coordinates for a customer whose GPS is
            // not approved, whether null or false. The prompt opens CustomerLocationActivity with
            // the customer id, or 0 when it is null.
            if (Global.Agent.IdAgent.HasValue && Global.Agent.FlGpsEnabled && (Customer.FlGpsApproved != true))
            {
                ControlUtils.ConfirmShow(this, Resource.String.CustomerWithoutGpsCoordinates, Resource.String.Warning, () => 
                    StartActivity(new Intent(this, typeof(CustomerLocationActivity))
                    .PutExtra(CustomerLocationActivity.IdCustomerLongKey, Customer.IdCustomer.GetValueOrDefault())));
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// The visits screen is opened in take-order-without-visit mode for a result. An Ok reply
        /// closes this screen through OnActivityResult.
        /// </summary>
        private void btnPostponeVisit_Click(object sender, EventArgs e)
        {
            StartActivityForResult(new Intent(this, typeof(CustomerVisitsActivity))
                .PutExtra(CustomerVisitsActivity.FlModeTakeOrderWithoutVisitBooleanKey, true), ActivityRequestCode);
        }

        private void btnFinalizeVisit_Click(object sender, EventArgs e)
        {
            // Audit, certification and work-with visits first get a leave warning. The positive
            // choice runs FinalizeVisit, and the other choice does nothing.
            if (CurrentVisitType?.FlAuditVisit == true || CurrentVisitType?.FlCertificationVisit == true || CurrentVisitType?.FlWorkwithVisit == true)
            {
                ControlUtils.ConfirmShow(this, Resource.String.YouHaveToLeave, Resource.String.Warning, 
                    Resource.String.Ignore, Resource.String.Postpone,
                    () => FinalizeVisit(),
                    () => { return; });
            }
            else
                FinalizeVisit();
        }

        /// <summary>
        /// Visit types can be chosen only when the visit has a route id.
        /// </summary>
        private void LlTypeOfTheVisit_Click(object sender, EventArgs e)
        {
            if (Global.Visit.Route?.IdRoute != null)
            {
                // Choosing item i stores that type, shows its name and re-runs
                // PrepareNoSalesReason, because whether a reason is required depends on the type.
                Action<int> bindAction = (int i) =>
                {
                    CurrentVisitType = VisitTypes[i];
                    tvTypeOfTheVisit.Text = CurrentVisitType.DsVisitType;
                    PrepareNoSalesReason();
                }; 

                // The dialog preselects the current type's position. It uses -1, meaning nothing
                // checked, when there is no current type or FindIndex does not find it in the
                // list.
                var checkedItem = -1;
                if (CurrentVisitType?.IdVisitType != null)
                {
                    checkedItem = VisitTypes.FindIndex(x => x.IdVisitType.Equals(CurrentVisitType.IdVisitType));
                }

                ControlUtils.SingleSelectDialogShow(this, GetString(Resource.String.VisitType),
                    VisitTypes.Select(x => x.DsVisitType).ToList(), checkedItem, bindAction);
            }
        }
        #endregion
    }
}
