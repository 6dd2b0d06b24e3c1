/*
 * Runs one certification session for an activity date. It loads the activity and, when the
 * activity has a general-requirements survey, shows that survey as a checklist through
 * CertificationAdapter and scores it; customer-visit scores are averaged from stored customer
 * results. SetControlsAndEvents must run before StartUp, which fills the views and stamps the
 * activity date's start time. Adapter PointChanged events and returning score screens refresh the
 * general, customer and total point texts, which are kept in three shared fields. Finishing
 * validates and saves the result, then opens the result screen; leaving with nothing done clears
 * the start time again.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;
using SUR;
using System;
using System.Collections.Generic;
using System.Linq;
using Activity = TSM.Activity;
using ActivityDate = TSM.ActivityDate;
using ActivityMember = TSM.ActivityMember;
using Result = SUR.Result;

namespace ZenviRo.Droid.Activities
{
    /// <summary>
    /// Orientation and screen-size changes are declared as handled here, so rotating the device
    /// keeps this instance and its loaded state instead of recreating the activity.
    /// </summary>
    [Activity(ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize, Label = "@string/CertificationActivity_ActivityTitle", WindowSoftInputMode = Android.Views.SoftInput.StateHidden)]
    public class CertificationActivity : BaseActivity
    {
        private RecyclerView rcvCertification;
        private Button btnFinish;
        private TextView tvCertificationGeneralRequirementsTitle;
        private TextView tvCertificationGeneralRequirementsPoint;
        private TextView tvCertificationCustomerVisitsPoint;
        private TextView tvCertificationTotalPoint;
        private TextView tvCertificationCountOfCustomer;

        /// <summary>
        /// Each request code is taken from GlobalEvents.GetNextRequestCode when the instance is
        /// built. OnActivityResult compares incoming codes against these three to tell which screen
        /// returned.
        /// </summary>
        public int CustomerRequestCode = GlobalEvents.GetNextRequestCode();
        public int CustomerVisitScoreRequestCode = GlobalEvents.GetNextRequestCode();
        public int CertificationResultRequestCode = GlobalEvents.GetNextRequestCode();

        /// <summary>
        /// Keys for intent extras. The activity reads IdActivityLong and IdActivityDateLong from
        /// its own intent and writes them, with IdSurveyCustomerActivityLong, into the intents it
        /// starts.
        /// </summary>
        public const string IdSurveyCustomerActivityLong = "IdSurveyCustomerActivityLong";
        public const string IdActivityLong = "IdActivityLong";
        public const string IdActivityDateLong = "IdActivityDateLong";
        public const string CustomerVisitScoreInt = "CustomerVisitScoreInt";

        private long? IdSurveyCustomerActivity { get; set; }
        private long? IdActivity { get; set; }
        private long? IdActivityDate { get; set; }
        /// <summary>
        /// Stays null when the activity has no general-requirements survey. Every use of it is
        /// guarded by a check on Activity.IdSurveyGeneralRequirement.
        /// </summary>
        private CertificationAdapter CertificationAdapter { get; set; }

        private Survey SurveyGeneralRequirement { get; set; }
        private Survey SurveyCustomerActivity { get; set; }
        /// <summary>
        /// Loaded in StartUp only when a general-requirements survey exists. ExitActivity reads it
        /// with null-conditional access to cover the case where it stays null.
        /// </summary>
        private Result Result { get; set; }
        private Activity Activity { get; set; }
        /// <summary>
        /// Takes the first member of the activity. First throws if the activity has no members, so
        /// StartUp and the save both need at least one.
        /// </summary>
        private ActivityMember ActivityMember
        {
            get { return Activity.ActivityMembers.First(); }
        }
        /// <summary>
        /// Searched anew on each access for the date whose id equals IdActivityDate. First throws
        /// when none matches, for example with the -1 that StartUp stores if the extra is missing.
        /// </summary>
        private ActivityDate ActivityDate
        {
            get { return Activity.ActivityDates.First(ad => ad.IdActivityDate.Equals(IdActivityDate)); }
        }

        /// <summary>
        /// Running scores shown on screen. The total text is always generalRequirementPoint plus
        /// customerVisitPoint, written by whichever of SetTotalPoint or SetCustomerPoints ran last.
        /// countOfCustomers also goes to the result screen, and ExitActivity uses it to decide
        /// whether the start time is cleared.
        /// </summary>
        private long? generalRequirementPoint = 0;
        private long? customerVisitPoint = 0;
        private long? countOfCustomers = 0;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.CertificationActivity);
            // The views must be looked up before StartUp writes to them, so this order matters.
            SetControlsAndEvents();

            StartUp();
        }

        public override int? ToolbarIconResourceId { get { return Resource.Drawable.appbar_certification_white; } }
        public override int? ToolbarBackgroundColorResourceId { get { return Resource.Color.colorPrimaryDark; } }
        public override int? ToolbarSubTitleTextAppearanceResourceId { get { return Resource.Style.Base_TextAppearance_AppCompat_Small; } }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.CertificationActivity, menu);
            // The add-customer item is shown only when the activity has a customer survey. While
            // Activity is still null the null-conditional yields null, so the item stays hidden.
            menu.FindItem(Resource.Id.actionAddCustomerActivity).SetVisible(Activity?.IdSurveyCustomerActivity != null);

            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.actionAddNewTask)
            {
                var intent = new Intent(this, typeof(AddNewTaskActivity));
                StartActivity(intent);
            }
            else if (item.ItemId == Resource.Id.actionAddCustomerActivity)
            {
                var intent = new Intent(this, typeof(TsmActivityCustomerListActivity));
                intent.PutExtra(IdActivityLong, IdActivity);
                intent.PutExtra("IdActivityTypeLong", 3L);
                intent.PutExtra(IdActivityDateLong, IdActivityDate);

                // Started for a result so that picking a customer leads on to the scoring screen
                // in OnActivityResult.
                StartActivityForResult(intent, CustomerRequestCode);
            }
            else if (item.ItemId == Android.Resource.Id.Home)
            {
                // Home goes through ExitActivity like the back key and returns true to mark the
                // item handled. The other items fall through to the base call.
                ExitActivity();
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Android.App.Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Only Ok results trigger any action; a cancelled child screen leaves everything as it
            // was.
            if (resultCode == Android.App.Result.Ok && requestCode.Equals(CustomerRequestCode))
            {
                // The customer list hands back its choice through Global.Visit, not through the
                // intent data. A null or 0 id means no customer was picked, so scoring is skipped.
                var customerId = Global.Visit.IdCustomer.GetValueOrDefault();
                if (customerId == 0)
                    return;

                var intent = new Intent(this, typeof(CertificationCustomerActivity));
                intent.PutExtra(IdActivityLong, IdActivity);
                intent.PutExtra(IdActivityDateLong, IdActivityDate);
                intent.PutExtra(IdSurveyCustomerActivityLong, Activity.IdSurveyCustomerActivity);
                intent.PutExtra("IdCustomerLong", customerId);

                StartActivityForResult(intent, CustomerVisitScoreRequestCode);
            }
            else if (resultCode == Android.App.Result.Ok && requestCode.Equals(CertificationResultRequestCode))
            {
                // A confirmed result screen ends the certification: the Ok is passed up to this
                // screen's caller and this screen closes.
                SetResult(Android.App.Result.Ok);
                Finish();
            }
            else if (resultCode == Android.App.Result.Ok && requestCode.Equals(CustomerVisitScoreRequestCode))
            {
                // A customer was just scored, so the average over all stored customer results is
                // recomputed.
                SetCustomerPoints();
            }
        }

        public override void OnBackPressed()
        {
            ExitActivity();
        }

        private void SetControlsAndEvents()
        {
            rcvCertification = FindViewById<RecyclerView>(Resource.Id.rcvCertification);
            rcvCertification.SetLayoutManager(new LinearLayoutManager(this) { Orientation = LinearLayoutManager.Vertical });

            tvCertificationGeneralRequirementsTitle = FindViewById<TextView>(Resource.Id.tvCertificationGeneralRequirementsTitle);
            tvCertificationGeneralRequirementsPoint = FindViewById<TextView>(Resource.Id.tvCertificationGeneralRequirementsPoint);
            tvCertificationCustomerVisitsPoint = FindViewById<TextView>(Resource.Id.tvCertificationCustomerVisitsPoint);
            tvCertificationTotalPoint = FindViewById<TextView>(Resource.Id.tvCertificationTotalPoint);
            tvCertificationCountOfCustomer = FindViewById<TextView>(Resource.Id.tvCertificationCountOfCustomer);

            btnFinish = FindViewById<Button>(Resource.Id.btnCertificationFinish);
            btnFinish.Click += BtnFinish_Click;
        }

        private void StartUp()
        {
            // Missing extras come back as -1, and Activity.GetInstance and the ActivityDate lookup
            // then receive that value.
            IdActivity = Intent.GetLongExtra(IdActivityLong, -1);
            IdActivityDate = Intent.GetLongExtra(IdActivityDateLong, -1);
            Activity = Activity.GetInstance(IdActivity);
            // The certification type's description is appended to the title that comes from the
            // activity label.
            Title += Activity.CertificationType.DsCertificationType;
            SetSubtitle(ActivityMember.User.DsUserDescription);

            if (Activity.IdSurveyGeneralRequirement != null)
            {
                SurveyGeneralRequirement = Survey.GetInstance(Activity.IdSurveyGeneralRequirement);
                // An existing result for this member, date and survey is fetched, so earlier
                // answers reappear in the checklist.
                Result = Result.RetrieveResultByUserAndActivity(ActivityMember.IdUser, IdActivityDate, SurveyGeneralRequirement.IdSurvey, ActivityDate.DtActivity);

                CertificationAdapter = new CertificationAdapter(SurveyGeneralRequirement, Result);
                CertificationAdapter.PointChanged += CertificationAdapter_PointChanged;
                rcvCertification.SetAdapter(CertificationAdapter);
            }
            else
            {
                // Without that survey only the customer-visit score counts, and both the adapter
                // and Result stay null.
                tvCertificationGeneralRequirementsTitle.Visibility = ViewStates.Gone;
            }

            // Customer points come first. SetCustomerPoints writes a total while
            // generalRequirementPoint is still 0, and SetTotalPoint then overwrites it with both
            // parts.
            SetCustomerPoints();
            SetTotalPoint();
            // Opening the screen marks the day as started. ExitActivity resets this when nothing
            // was done.
            SetActivityDateStartTime(DateTime.Now);
        }

        private void CertificationAdapter_PointChanged(object sender, EventArgs e)
        {
            // Every checkbox change in the adapter refreshes the general score and the total.
            SetTotalPoint();
        }

        private void SurveySave()
        {
            if (Activity.IdSurveyGeneralRequirement != null)
            {
                // A result that was never saved gets its identity here: a fresh unique key, -1 for
                // customer and visit, and the unique keys of the activity and its date.
                if (Result.IdResult == null)
                {
                    Result.DsUniqueKey = Guid.NewGuid().ToString();
                    Result.DtAnswer = DateTime.Now;
                    Result.IdCustomer = -1;
                    Result.IdSurvey = SurveyGeneralRequirement.IdSurvey;
                    Result.IdUser = ActivityMember.IdUser;
                    Result.IdVisit = -1;
                    Result.IdTsmActivity = IdActivity;
                    Result.IdTsmActivityDate = IdActivityDate;
                    Result.DsActivityUniqueKey = new Activity(IdActivity).DsUniqueKey;
                    Result.DsActivityDateUniqueKey = new ActivityDate(IdActivityDate).DsUniqueKey;
                    Result.VrFlSent = false;
                }

                // The result is marked finished, and its details are replaced by the adapter's
                // current answers. The adapter property builds a new list from its own
                // per-question lists, so Clear does not remove what AddRange then copies back.
                Result.VrFlOngoing = false;
                Result.ResultDetails.Clear();
                Result.ResultDetails.AddRange(CertificationAdapter.ResultDetails);

                var flag = false;
                // Check reads Result.ResultDetails, so it must come after the AddRange. When it
                // fails it has already shown its alerts, so this method just returns.
                if (Check())
                {
                    flag = SurveyManager.SurveySave(Result);
                }
                else
                {
                    return;
                }

                if (!flag)
                {
                    // On a false return, the messages in Result.Errors are shown comma-joined and
                    // the result screen is not opened.
                    ControlUtils.NotificationShow(this, string.Join(", ", Result.Errors), Resource.String.Error);
                    return;
                }

                var intent = new Intent(this, typeof(CertificationResultActvity));
                intent.PutExtra(CertificationActivity.IdActivityLong, IdActivity);
                intent.PutExtra(CertificationActivity.IdActivityDateLong, IdActivityDate);
                intent.PutExtra("VisitedCustomerLong", countOfCustomers);
                StartActivityForResult(intent, CertificationResultRequestCode);
            }
            else
            {
                // Without a general-requirements survey nothing is saved here, and the result
                // screen opens straight away.
                var intent = new Intent(this, typeof(CertificationResultActvity));
                intent.PutExtra(CertificationActivity.IdActivityLong, IdActivity);
                intent.PutExtra(CertificationActivity.IdActivityDateLong, IdActivityDate);
                intent.PutExtra("VisitedCustomerLong", countOfCustomers);
                StartActivityForResult(intent, CertificationResultRequestCode);
            }
        }

        /// <summary>
        /// A question must be answered when either the survey or the question itself is mandatory.
        /// Answered means there is a detail with Valid true for that question; product-related
        /// questions also need the detail's product to match the question's survey product. Each
        /// unanswered question adds one line, and all lines appear in a single notification.
        /// Example: two mandatory questions, one ticked and one cleared, give one alert and a false
        /// return.
        /// </summary>
        private bool Check()
        {
            var result = true;
            var alerts = new List<string>();

            foreach (var question in SurveyGeneralRequirement.Questions)
            {
                if (SurveyGeneralRequirement.FlMandatory || question.FlMandatory)
                {
                    var isAnswered = false;
                    if (question.FlProductRelated)
                    {
                        isAnswered = Result.ResultDetails.Any(x => x.Valid.GetValueOrDefault()
                                          && question.IdQuestion.Equals(x.IdQuestion)
                                          && x.IdProduct.Equals(question.SurveyProduct?.IdProduct));
                    }
                    else
                    {
                        isAnswered = Result.ResultDetails.Any(x => x.Valid.GetValueOrDefault()
                                          && question.IdQuestion.Equals(x.IdQuestion));
                    }

                    if (!isAnswered)
                    {
                        alerts.Add(Resources.GetString(Resource.String.CertificationActivity_QuestionNotAnswered).With(question.FlProductRelated ? $"{question.DsQuestion} - {question.SurveyProduct?.DsProduct}" : question.DsQuestion));
                        result = false;
                    }
                }
            }

            if (!result)
            {
                ControlUtils.NotificationShow(this, string.Join("\n", alerts), Resource.String.Error);
            }

            return result;
        }

        private void SetCustomerPoints()
        {
            // The texts are reset before the lookup, so an empty result set shows 0 points and 0
            // customers.
            tvCertificationCustomerVisitsPoint.Text = "0";
            tvCertificationCountOfCustomer.Text = "0";

            var results = Result.RetrieveCustomerResultsByActivity(IdActivityDate, Activity.IdSurveyCustomerActivity, ActivityDate.DtActivity);
            if (results.Any())
            {
                // The scores are summed and then divided by the number of results with
                // whole-number division. For example, 80, 90 and 75 over three customers give 245
                // / 3 = 81.
                var avgPoint = results.Sum(r => r.MtScore.GetValueOrDefault());
                var avgPointCustomerVisited = results.Count;

                countOfCustomers = avgPointCustomerVisited;
                customerVisitPoint = avgPoint / avgPointCustomerVisited;

                tvCertificationCustomerVisitsPoint.Text = customerVisitPoint.ToString();
                // The total uses the current general score, so both parts stay in step.
                tvCertificationTotalPoint.Text = (customerVisitPoint + generalRequirementPoint).ToString();
                tvCertificationCountOfCustomer.Text = avgPointCustomerVisited.ToString();
            }
        }

        private void SetTotalPoint()
        {
            var points = (long?)0;
            if (Activity.IdSurveyGeneralRequirement != null)
            {
                // Only answers that are both valid and true count. Ticked questions worth 10 and
                // 15, plus a question answered false worth 20, give 25. Null scores are ignored by
                // the nullable Sum.
                points = CertificationAdapter.ResultDetails.Where(t => (t.Valid.GetValueOrDefault() && t.FlAnswer != null) && t.FlAnswer.ToBoolean()).Sum(s => s.MtScore);
            }

            generalRequirementPoint = points.GetValueOrDefault();
            tvCertificationGeneralRequirementsPoint.Text = generalRequirementPoint.ToString();
            tvCertificationTotalPoint.Text = (generalRequirementPoint + customerVisitPoint).ToString();
        }

        private void SetActivityDateStartTime(DateTime? value)
        {
            // Setting and saving the start time also clears Global.OnGoingActivityDate. Any
            // exception, including a failed ActivityDate lookup, is caught and discarded so the
            // screen carries on.
            try
            {
                ActivityDate.DtDayStart = value;
                ActivityDate.Save();
                Global.OnGoingActivityDate = null;
            }
            catch
            {
                // ignored
            }
        }

        private void ExitActivity()
        {
            // A session with no scored customers and no valid checklist answer counts as
            // untouched, and its start time is reset to null. A null Result counts as having no
            // answers, because the null-conditional comparison is then not true.
            if (countOfCustomers == 0)
            {
                if (Result?.ResultDetails?.Any(rd => rd.Valid.GetValueOrDefault()) != true)
                {
                    SetActivityDateStartTime(null);
                }
            }
            // This is the framework's OnBackPressed, not the override above, so leaving does not
            // loop back into ExitActivity.
            base.OnBackPressed();
            Finish();
        }

        private void BtnFinish_Click(object sender, EventArgs e)
        {
            // Saving runs only from the confirmation callback.
            ControlUtils.ConfirmShow(this, GetString(Resource.String.CertificationActivity_AreYouSureYouWantToFinishCertification), () =>
            {
                SurveySave();
            });
        }
    }
}
