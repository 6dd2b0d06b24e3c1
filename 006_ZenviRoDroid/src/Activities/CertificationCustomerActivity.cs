/*
 * Shows a certification survey for one customer within an activity, keeps a running score of the
 * answers and saves the result. OnCreate finds the views first, then StartUp reads the ids from
 * the launching intent, loads the activity, customer, survey and any stored result, and hands them
 * to a CertificationAdapter whose PointChanged event recomputes the score. Saving asks for
 * confirmation and copies the adapter's details into the result. Unless the save is ongoing, it
 * also checks mandatory questions, and on success it opens FinalizeVisitActivity. An Ok reply from
 * that screen closes this one with Ok as well.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget.Helper;
using Android.Util;
using ZenviRo.Droid.ControlLibrary;

namespace ZenviRo.Droid.Activities
{
    [Activity(Label = "@string/CertificationCustomerActivity_ActivityTitle",
        WindowSoftInputMode = SoftInput.StateHidden,
        ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public partial class CertificationCustomerActivity : BaseActivity
    #region Class Members

    #region Declaration
{
        private RecyclerView rcvCertificationCustomer;
        private TextView tvCertificationCustomerName;
        private TextView tvCertificationCustomerScore;
        private Button btnSave;

        /// <summary>
        /// Intent extra keys the caller uses to pass ids; StartUp reads each with GetLongExtra, so
        /// a missing extra becomes -1 rather than null.
        /// </summary>
        public const string IdSurveyCustomerActivityLong = "IdSurveyCustomerActivityLong";
        public const string IdCustomerLong = "IdCustomerLong";
        public const string IdActivityLong = "IdActivityLong";
        public const string IdActivityDateLong = "IdActivityDateLong";

        /// <summary>
        /// Though nullable, these ids always hold a value once StartUp has run, -1 when the caller
        /// did not supply the extra.
        /// </summary>
        private long? IdSurveyCustomerActivity { get; set; }
        private long? IdCustomer { get; set; }
        private long? IdActivity { get; set; }
        private long? IdActivityDate { get; set; }
        private long? SelectedCustomerId { get; set; }
        private long? CustomerVisitScore { get; set; }

        private SUR.Survey SurveyCustomerActivity { get; set; }
        private SUR.Result Result { get; set; }
        private TSM.Activity Activity { get; set; }
        private TSM.ActivityMember ActivityMember
        {
            // First throws if the activity has no members; the first member's user supplies the
            // subtitle and the result's IdUser.
            get { return Activity.ActivityMembers.First(); }
        }
        private TSM.ActivityDate ActivityDate
        {
            // Recomputed on each access from the loaded Activity, so it is only usable after
            // StartUp sets Activity; First throws when no date matches the id from the intent.
            get { return Activity.ActivityDates.First(ad => ad.IdActivityDate.Equals(IdActivityDate)); }
        }

        private CertificationAdapter CertificationAdapter { get; set; }

        /// <summary>
        /// Taken once per instance from a shared counter so OnActivityResult can tell the
        /// finalize-visit reply apart from other requests.
        /// </summary>
        public int CustomerVisitFinishRequestCode = Library.GlobalEvents.GetNextRequestCode();
        #endregion

        #region Methods

        #region OnFunctions

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.CertificationCustomerActivity);

            // Views must be bound before StartUp writes the customer name and attaches the
            // adapter.
            SetControlsAndEvents();

            StartUp();
        }

        public override void OnBackPressed()
        {
            // Back does not close the screen; only an Ok result from FinalizeVisitActivity
            // finishes this activity.
            StartActivityForResult(new Intent(this, typeof(FinalizeVisitActivity)), CustomerVisitFinishRequestCode);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.SurveyCustomerActivity, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.menu_topwindow_right_visit)
            {
                var intent = new Intent(this, typeof(AddNewTaskActivity));
                // Passes 0 only if IdCustomer is null, which cannot happen after StartUp.
                intent.PutExtra("AddNewTaskActivityIdCustomerLongKey", IdCustomer.GetValueOrDefault());
                StartActivity(intent);
            }
            else if (item.ItemId == Android.Resource.Id.Home)
            {
                StartActivityForResult(new Intent(this, typeof(FinalizeVisitActivity)), CustomerVisitFinishRequestCode);
                return true;
            }

            // The task menu item also falls through here, so its return value comes from the base
            // implementation.
            return base.OnOptionsItemSelected(item);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // Both conditions matter because every request started by this activity returns
            // through this callback.
            if (resultCode == Android.App.Result.Ok && requestCode.Equals(CustomerVisitFinishRequestCode))
            {
                SetResult(Android.App.Result.Ok);
                Finish();
            }
        }

        public override int? ToolbarIconResourceId { get { return Resource.Drawable.menu_topwindow_intentional_lead_generation; } }

        public override int? ToolbarBackgroundColorResourceId { get { return Resource.Color.teal500; } }

        public override int? ToolbarSubTitleTextAppearanceResourceId { get { return Resource.Style.TextAppearance_AppCompat_Light_Widget_PopupMenu_Small; } }

        #endregion

        #region ControlEvents

        void SetControlsAndEvents()
        {
            rcvCertificationCustomer = FindViewById<RecyclerView>(Resource.Id.rcvCertificationCustomer);
            rcvCertificationCustomer.SetLayoutManager(new LinearLayoutManager(this) { Orientation = LinearLayoutManager.Vertical });
            tvCertificationCustomerName = FindViewById<TextView>(Resource.Id.tvCertificationCustomerName);
            tvCertificationCustomerScore = FindViewById<TextView>(Resource.Id.tvCertificationCustomerScore);
            btnSave = FindViewById<Button>(Resource.Id.btnSave);
            btnSave.Click += BtnSave_Click;
        }

        #endregion

        void StartUp()
        {
            IdActivity = Intent.GetLongExtra(IdActivityLong, -1);
            IdActivityDate = Intent.GetLongExtra(IdActivityDateLong, -1);
            Activity = TSM.Activity.GetInstance(IdActivity);

            // The certification type description is appended to the title from the Activity label.
            Title += Activity.CertificationType.DsCertificationType.ToString();
            SetSubtitle(ActivityMember.User.DsUserDescription);
            IdCustomer = Intent.GetLongExtra(IdCustomerLong, -1);
            tvCertificationCustomerName.Text = CUS.Customer.GetInstance(IdCustomer).DsCustomer;
            IdSurveyCustomerActivity = Intent.GetLongExtra(IdSurveyCustomerActivityLong, -1);
            SurveyCustomerActivity = SUR.Survey.GetInstance(IdSurveyCustomerActivity);

            // SurveySave treats a loaded result without IdResult as new and fills its identifying
            // fields then.
            Result = SUR.Result.RetrieveResultByCustomerAndActivity(IdCustomer, IdActivityDate, SurveyCustomerActivity.IdSurvey, ActivityDate.DtActivity);

            CertificationAdapter =
                new CertificationAdapter(SurveyCustomerActivity, Result);
            CertificationAdapter.PointChanged += CertificationAdapter_PointChanged;
            rcvCertificationCustomer.SetAdapter(CertificationAdapter);

            // Shows the initial score from whatever details the adapter starts with.
            SetCustomerPoint();
        }

        private void CertificationAdapter_PointChanged(object sender, EventArgs e)
        {
            SetCustomerPoint();
        }

        void Save(bool onGoing = false)
        {
            // The prompt text depends on onGoing; SurveySave runs only after the user confirms.
            this.ConfirmShow(onGoing ? Resource.String.CustomerActivityFragment_DoYouWantToFinishAndSaveCustomerVisitOnGoingQuestion : Resource.String.CustomerActivityFragment_DoYouWantToFinishAndSaveCustomerVisitQuestion, () =>
            {
                SurveySave(onGoing);
            });
        }

        void SurveySave(bool onGoing)
        {
            // Identity fields are filled only for a new result, so re-saving an existing one keeps
            // its unique key, answer date and links.
            if (!Result.IdResult.HasValue)
            {
                Result.DsUniqueKey = Guid.NewGuid().ToString();
                Result.DtAnswer = DateTime.Now;
                Result.IdCustomer = IdCustomer;
                Result.IdSurvey = IdSurveyCustomerActivity;
                Result.IdUser = ActivityMember.IdUser;
                Result.IdTsmActivity = IdActivity;
                Result.IdTsmActivityDate = IdActivityDate;
                Result.DsActivityUniqueKey = new TSM.Activity(IdActivity).DsUniqueKey;
                Result.DsActivityDateUniqueKey = new TSM.ActivityDate(IdActivityDate).DsUniqueKey;
                // Uses 0 when the current global visit has no id.
                Result.IdVisit = Library.Global.Visit.IdVisit.GetValueOrDefault();
                Result.VrFlSent = false;
            }

            Result.VrFlOngoing = onGoing;
            // Replacing rather than merging keeps the result identical to the adapter's current
            // details, so removed answers do not persist.
            Result.ResultDetails.Clear();
            Result.ResultDetails.AddRange(CertificationAdapter.ResultDetails);

            bool flResult = false;

            // Ongoing saves skip the mandatory check; a final save that fails Check returns
            // without saving, since Check has already shown its message.
            if (!onGoing)
            {
                if (Check())
                {
                    flResult = SUR.SurveyManager.SurveySave(Result);
                }
                else
                {
                    return;
                }
            }
            else
            {
                flResult = SUR.SurveyManager.SurveySave(Result);
            }

            // On failure the result's errors are joined with commas into one notification and the
            // screen stays open.
            if (!flResult)
            {
                this.NotificationShow(string.Join(", ", Result.Errors), Resource.String.error);
            }
            else
            {
                this.ShowToast(onGoing ? Resource.String.SurveyCustomerActivity_SurveySavedAndOnGoingMessage : Resource.String.SurveyCustomerActivity_SurveySavedMessage, ToastLength.Long);

                StartActivityForResult(new Intent(this, typeof(FinalizeVisitActivity)), CustomerVisitFinishRequestCode);
            }
        }

        bool Check()
        {
            var flResult = true;
            var messages = new System.Collections.Generic.List<string>();

            foreach (var question in SurveyCustomerActivity.Questions)
            {
                // A question is required when either the whole survey or the question itself is
                // mandatory.
                if (SurveyCustomerActivity.FlMandatory || question.FlMandatory)
                {
                    var flQuestion = false;

                    // A product-related question needs a valid detail matching both the question
                    // id and the question's product id; otherwise any valid detail for the
                    // question counts.
                    if (question.FlProductRelated)
                    {
                        flQuestion = Result.ResultDetails.Any(x => (x.Valid ?? false) && question.IdQuestion.Equals(x.IdQuestion) && x.IdProduct.Equals(question.SurveyProduct?.IdProduct));
                    }
                    else
                    {
                        flQuestion = Result.ResultDetails.Any(x => (x.Valid ?? false) && question.IdQuestion.Equals(x.IdQuestion));
                    }

                    if (!flQuestion)
                    {
                        // Product-related questions are named as "question - product" in the
                        // message.
                        messages.Add(Resources.GetString(Resource.String.SurveyCustomerActivity_MandatoryQuestionMessage).With((question.FlProductRelated) ? string.Format("{0} - {1}", question.DsQuestion, question.SurveyProduct?.DsProduct) : question.DsQuestion));
                        flResult = false;
                    }
                }
            }

            if (!flResult)
            {
                // All missing questions are reported together, one per line.
                this.NotificationShow(string.Join("\n", messages), Resource.String.error);
            }

            return flResult;
        }

        void SetCustomerPoint()
        {
            // Sums MtScore over valid details whose answer converts to true; for example, valid
            // details scored 5, 3 and 2 with answers true, false, true give 7.
            var PDVScore = CertificationAdapter.ResultDetails
                 .Where(t => (t.Valid ?? false) && t.FlAnswer != null && t.FlAnswer.ToBoolean())
                 .Sum(s => s.MtScore);

            tvCertificationCustomerScore.Text = PDVScore.GetValueOrDefault().ToString();

            // The same total that is shown on screen is kept as the visit score.
            CustomerVisitScore = (int)PDVScore;
        }

        void BtnSave_Click(object sender, EventArgs e)
        {
            // The button always performs a final save, so mandatory questions must be answered.
            Save();
        }
        #endregion

    #endregion
    }
}
