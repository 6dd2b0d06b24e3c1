/*
 * Android screen that summarises one activity date. StartUp reads the activity and date ids from
 * the launching intent, loads the activity, its first member and the matching date, and shows
 * check icons for surveys already answered and rows for customers that already have performance
 * results. Opening the screen stamps the date's day start with the current time. Leaving it clears
 * that stamp again if no check icon became visible. Each row tap starts a survey or customer-list
 * screen under its own request code, and OnActivityResult routes every Ok result back by that
 * code, chaining a customer choice into the performance survey.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenviRo.Droid.Activities
{
    [Activity(ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize, WindowSoftInputMode = SoftInput.AdjustPan, Label = "@string/WorkWithSummaryActivity_WorkWithSummary")]
    public partial class WorkWithSummaryActivity : BaseActivity
    {
        /// <summary>
        /// Extra keys this screen reads in StartUp and passes on unchanged to the survey and
        /// customer-list screens it starts.
        /// </summary>
        public const string IdActivityLong = "IdActivityLong";
        public const string IdActivityDateLong = "IdActivityDateLong";
        /// <summary>
        /// Each field takes a value from GetNextRequestCode when the instance is built.
        /// OnActivityResult compares requestCode against these fields in this order and acts on the
        /// first match.
        /// </summary>
        public int CustomerRequestCode = Library.GlobalEvents.GetNextRequestCode();
        public int CustomerVisitedRequestCode = Library.GlobalEvents.GetNextRequestCode();
        public int EmployeeAssessmentRequestCode = Library.GlobalEvents.GetNextRequestCode();
        public int HealthSecurityRequestCode = Library.GlobalEvents.GetNextRequestCode();
        public int WorkWithResultRequestCode = Library.GlobalEvents.GetNextRequestCode();

        LinearLayout llPreviousWorkWithResult;
        LinearLayout llEmployerAssesmentQuestionaire;
        ImageView ivEmployerAssesmentQuestionaire;
        LinearLayout llSellOutContainer;
        LinearLayout llSellOutInnerContainer;
        LinearLayout llStartCustomerVisit;
        ImageView ivStartCustomerVisit;
        LinearLayout llVisitedCustomerContainer;
        LinearLayout llVisitedCustomerInnerContainer;
        LinearLayout llHealthSecurityQuestionaire;
        ImageView ivHealthSecurityQuestionaire;
        Button btnFinish;

        /// <summary>
        /// Keyed by the nullable customer id, so each customer gets one row. A non-empty map also
        /// reveals the visited-customer section and the start-visit check icon.
        /// </summary>
        private Dictionary<long?, CUS.Customer> VisitedCustomers { get; set; } = new Dictionary<long?, CUS.Customer>();
        private long? IdActivity { get; set; }
        private long? IdActivityDate { get; set; }
        private TSM.Activity Activity { get; set; }
        private TSM.ActivityMember ActivityMember { get; set; }
        private TSM.ActivityDate ActivityDate { get; set; }
        /// <summary>
        /// Loaded last in StartUp from the first member's user id.
        /// </summary>
        private TSM.ActivityDate PreviousActivityDate { get; set; }

        /// <summary>
        /// SetControlsAndEvents must run before StartUp, because StartUp changes the visibility of
        /// the views it binds.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.WorkWithSummaryActivity);

            SetControlsAndEvents();
            StartUp();
        }
        public override int? ToolbarBackgroundColorResourceId
        {
            get
            {
                return new int?(Resource.Color.Teal500);
            }
        }
        public override int? ToolbarSubTitleTextAppearanceResourceId
        {
            get
            {
                return new int?(Resource.Style.ToolbarSubTitleTextAppearance);
            }
        }
        /// <summary>
        /// Only Ok results act; any other result code, such as a cancel, falls through every branch
        /// and changes nothing.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            if (resultCode == Result.Ok && requestCode.Equals(CustomerRequestCode))
            {
                // The chosen customer is read from the global visit state, not from data. A zero
                // id, which also covers a null id through GetValueOrDefault, means no customer was
                // picked and nothing follows.
                var idCustomer = Library.Global.Visit.IdCustomer.GetValueOrDefault();

                if (idCustomer == 0)
                    return;

                // A customer choice chains straight into the performance survey for that customer
                // and visit. That survey's result comes back under CustomerVisitedRequestCode.
                var intent = new Intent(this, typeof(WorkWithSurveyActivity));
                intent.PutExtra(IdActivityLong, IdActivity);
                intent.PutExtra(IdActivityDateLong, IdActivityDate);
                intent.PutExtra("IdSurveyLong", Activity.IdSurveyCrPerformance);
                intent.PutExtra("IdCustomerLong", idCustomer);
                intent.PutExtra("IdVisitLong", Library.Global.Visit.IdVisit.GetValueOrDefault());

                StartActivityForResult(intent, CustomerVisitedRequestCode);
            }
            else if (resultCode == Result.Ok && requestCode.Equals(CustomerVisitedRequestCode))
            {
                // The survey screen returns the customer id. If the extra is missing, the default
                // -1 is passed on unchanged.
                var idCustomer = data.GetLongExtra("IdCustomerLong", -1);

                SetVisitedCustomers(idCustomer);
            }
            else if (resultCode == Result.Ok && requestCode.Equals(EmployeeAssessmentRequestCode))
            {
                // The check icon marks the assessment as done, and ExitActivity reads it to decide
                // whether to keep the day start.
                ivEmployerAssesmentQuestionaire.Visibility = ViewStates.Visible;
            }
            else if (resultCode == Result.Ok && requestCode.Equals(HealthSecurityRequestCode))
            {
                ivHealthSecurityQuestionaire.Visibility = ViewStates.Visible;
            }
            else if (resultCode == Result.Ok && requestCode.Equals(WorkWithResultRequestCode))
            {
                // Passes Ok on to this screen's caller and closes it.
                SetResult(Result.Ok);
                Finish();
            }
        }
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The toolbar home button takes the same exit path as the back key.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                ExitActivity();
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }
        public override void OnBackPressed()
        {
            ExitActivity();
        }
        private void SetControlsAndEvents()
        {
            llPreviousWorkWithResult = FindViewById<LinearLayout>(Resource.Id.llPreviousWorkWithResult);
            llEmployerAssesmentQuestionaire = FindViewById<LinearLayout>(Resource.Id.llEmployerAssesmentQuestionaire);
            ivEmployerAssesmentQuestionaire = FindViewById<ImageView>(Resource.Id.ivEmployerAssesmentQuestionaire);
            llSellOutContainer = FindViewById<LinearLayout>(Resource.Id.llSellOutContainer);
            llSellOutInnerContainer = FindViewById<LinearLayout>(Resource.Id.llSellOutInnerContainer);
            llStartCustomerVisit = FindViewById<LinearLayout>(Resource.Id.llStartCustomerVisit);
            ivStartCustomerVisit = FindViewById<ImageView>(Resource.Id.ivStartCustomerVisit);
            llVisitedCustomerContainer = FindViewById<LinearLayout>(Resource.Id.llVisitedCustomerContainer);
            llVisitedCustomerInnerContainer = FindViewById<LinearLayout>(Resource.Id.llVisitedCustomerInnerContainer);
            llHealthSecurityQuestionaire = FindViewById<LinearLayout>(Resource.Id.llHealthSecurityQuestionaire);
            ivHealthSecurityQuestionaire = FindViewById<ImageView>(Resource.Id.ivHealthSecurityQuestionaire);
            btnFinish = FindViewById<Button>(Resource.Id.btnFinish);

            llPreviousWorkWithResult.Click += LlPreviousWorkWithResult_Click;
            llEmployerAssesmentQuestionaire.Click += LlEmployerAssesmentQuestionaire_Click;
            llStartCustomerVisit.Click += LlStartCustomerVisit_Click;
            llHealthSecurityQuestionaire.Click += LlHealthSecurityQuestionaire_Click;
            btnFinish.Click += BtnFinish_Click;
        }
        private void StartUp()
        {
            // GetParameters
            IdActivity = Intent.GetLongExtra(IdActivityLong, -1);
            IdActivityDate = Intent.GetLongExtra(IdActivityDateLong, -1);

            // Assign Values to local variables
            Activity = TSM.Activity.GetInstance(IdActivity);
            // The first member is treated as the user whose survey results are checked. Both First
            // calls throw if there is no member, or no date with the given id.
            ActivityMember = Activity.ActivityMembers.First();
            ActivityDate = Activity.ActivityDates.First(ad => ad.IdActivityDate.Equals(IdActivityDate));

            // Check employer assessment
            var result = SUR.Result.RetrieveResultByUserAndActivity(ActivityMember.IdUser, IdActivityDate, Activity.IdSurveyEmployeeAssessment, ActivityDate.DtActivity);

            if (result.IdResult != null)
                ivEmployerAssesmentQuestionaire.Visibility = ViewStates.Visible;

            // Check visited customer
            foreach (SUR.Result cusResult in SUR.Result.RetrieveCustomerResultsByActivity(IdActivityDate, Activity.IdSurveyCrPerformance, ActivityDate.DtActivity))
                SetVisitedCustomers(cusResult.IdCustomer);

            // Check health and security questionaire
            llHealthSecurityQuestionaire.Visibility = Activity.IdSurveyHealthSecurity == null
                                                    ? ViewStates.Gone
                                                    : ViewStates.Visible;

            var healthSecurityResult = SUR.Result.RetrieveResultByUserAndActivity(ActivityMember.IdUser, IdActivityDate, Activity.IdSurveyHealthSecurity, ActivityDate.DtActivity);

            if (healthSecurityResult.IdResult != null)
                ivHealthSecurityQuestionaire.Visibility = ViewStates.Visible;

            // Opening the screen stamps and saves the day start. ExitActivity resets it to null if
            // nothing was done.
            SetActivityDateStartTime(DateTime.Now);
            // The sell-out section is always hidden here.
            llSellOutContainer.Visibility = ViewStates.Gone;    
            PreviousActivityDate = TSM.ActivityDate.RetrivePreviousWorkWith(ActivityMember.IdUser);
        }
        /// <summary>
        /// Repeated ids add no second row, because the map check skips both the lookup and the
        /// inflate. The customer-row container and its check icon turn visible the first time the
        /// map is non-empty, and nothing here hides them again.
        /// </summary>
        private void SetVisitedCustomers(long? idCustomer)
        {
            if (!VisitedCustomers.ContainsKey(idCustomer))
            {
                // Get Customer
                var customer = CUS.Customer.GetInstance(idCustomer);
                VisitedCustomers.Add(idCustomer, customer);

                // View
                var view = LayoutInflater.From(this).Inflate(Resource.Layout.VisitedCustomerListItem, null);
                // For example, customer id 15 with ERP code A7 shows as "15 / A7".
                view.FindViewById<TextView>(Resource.Id.tvCode).Text = customer.IdCustomer.ToString() + " / " + customer.DsErpCode.ToString();
                // Signboard and address are separated by a blank line.
                view.FindViewById<TextView>(Resource.Id.tvCaption).Text = customer.DsSignboard.ToString() + "\n\n" + customer.DsAddress.ToString();

                llVisitedCustomerInnerContainer.AddView(view);
            }

            if (llVisitedCustomerContainer.Visibility == ViewStates.Gone && VisitedCustomers.Any())
            {
                llVisitedCustomerContainer.Visibility = ViewStates.Visible;
                ivStartCustomerVisit.Visibility = ViewStates.Visible;
            }
        }
        /// <summary>
        /// Any exception from the assignment or Save is swallowed. If Save throws, the global
        /// ongoing activity date is also left as it was.
        /// </summary>
        private void SetActivityDateStartTime(DateTime? value)
        {
            try
            {
                ActivityDate.DtDayStart = value;
                ActivityDate.Save();
                Library.Global.OnGoingActivityDate = null;
            }
            catch
            {
                // Do Nothing
            }
        }
        private void ExitActivity()
        {
            // If none of the three check icons is visible, the visit counts as untouched and the
            // day start stamped in StartUp is cleared.
            if (ivEmployerAssesmentQuestionaire.Visibility == ViewStates.Gone &&
                ivStartCustomerVisit.Visibility == ViewStates.Gone &&
                ivHealthSecurityQuestionaire.Visibility == ViewStates.Gone)
            {
                SetActivityDateStartTime(null);
            }

            // Calls the base back handler rather than this class's OnBackPressed, which would
            // re-enter ExitActivity.
            base.OnBackPressed();
            Finish();
        }
        private void LlEmployerAssesmentQuestionaire_Click(object sender, EventArgs e)
        {
            var intent = new Intent(this, typeof(WorkWithSurveyActivity));
            intent.PutExtra(IdActivityLong, IdActivity);
            intent.PutExtra(IdActivityDateLong, IdActivityDate);
            intent.PutExtra("IdSurveyLong", Activity.IdSurveyEmployeeAssessment);
            // The assessment is sent with a visit id of -1, so it is not tied to a customer visit.
            intent.PutExtra("IdVisitLong", -1);

            StartActivityForResult(intent, EmployeeAssessmentRequestCode);
        }
        private void LlStartCustomerVisit_Click(object sender, EventArgs e)
        {
            // The customer chosen there comes back through the global visit state, which the
            // CustomerRequestCode branch reads.
            var intent = new Intent(this, typeof(TsmActivityCustomerListActivity));
            intent.PutExtra(IdActivityLong, IdActivity);
            intent.PutExtra("IdActivityTypeLong", TSM.Activity.ClassId);
            intent.PutExtra(IdActivityDateLong, IdActivityDate);

            StartActivityForResult(intent, CustomerRequestCode);
        }
        private void LlHealthSecurityQuestionaire_Click(object sender, EventArgs e)
        {
            var intent = new Intent(this, typeof(WorkWithSurveyActivity));
            intent.PutExtra(IdActivityLong, IdActivity);
            intent.PutExtra(IdActivityDateLong, IdActivityDate);
            // Unlike the assessment, no IdVisitLong extra is sent for this survey.
            intent.PutExtra("IdSurveyLong", Activity.IdSurveyHealthSecurity);

            StartActivityForResult(intent, HealthSecurityRequestCode);
        }
    }
}
