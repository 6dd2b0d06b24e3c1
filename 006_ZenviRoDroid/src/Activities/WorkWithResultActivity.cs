/*
 * Shows the outcome of one activity date and, depending on the screen mode passed in the intent,
 * lets the user close that date and schedule a follow-up activity. OnCreate binds the views, then
 * StartUp reads the activity id, activity date id and mode from the intent, loads the activity,
 * its first member and three surveys with their results, and fills each result section in a fixed
 * order. The customer-performance section computes a percentage per question into
 * SkillAndDevelopmentValues, which the skills section splits into strong skills and development
 * items, and each development item gets an entry in DevelopmentDeadlineAndCommentValues. The
 * deadline and comment click handlers share the currently selected question id to read and update
 * that dictionary through their dialogs. Finishing runs Check, asks for confirmation, and then
 * Save writes the comment, closes the activity date and optionally creates the next activity
 * inside one database transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.OS;
using Android.Content;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using Android.Support.V4.App;
using Android.Support.V4.Widget;

using ZenviRo.Droid.Library.ORM;
using System.Data.Common;


using ZenviRo.Droid.Library;
using CUS;
using SUR;
using TSM;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Dialogs;
using ZenviRo.Droid.Adapters;

namespace ZenviRo.Droid.Activities
{
    /// <summary>
    /// Orientation and screen-size changes are declared as handled, so rotating does not recreate
    /// the activity and rebuild the dynamically inflated rows; the soft keyboard starts hidden.
    /// </summary>
    [Activity(Label = "@string/WorkWithSummaryActivity_WorkWithResult",ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, WindowSoftInputMode = SoftInput.StateHidden)]
    public class WorkWithResultActivity : BaseActivity
    {
        #region Constants

        /// <summary>
        /// Intent extra keys, each read with GetLongExtra in StartUp, so callers must put long
        /// values; a missing id extra reads as -1 and a missing mode as 0.
        /// </summary>
        public const string IdActivityLong = "IdActivityLong";
        public const string IdActivityDateLong = "IdActivityDateLong";
        public const string IdScreenModeLong = "IdScreenModeLong";

        /// <summary>
        /// Format for every date shown on this screen, including the development deadline buttons
        /// and the next activity date label.
        /// </summary>
        private static readonly string DATE_FORMAT = "dd/MM/yyyy";

        #endregion Constants

        #region Enums

        /// <summary>
        /// Execution shows the next activity section and the finish button, Confirm shows only the
        /// finish button, and PreviousResult retitles the screen and loads the saved comment; None
        /// gets none of these.
        /// </summary>
        public enum ScreenMode 
        {
            None,
            Execution,
            Confirm,
            PreviousResult
        }

        #endregion Enums

        #region Controls

        LinearLayout llContainer;

        TextView tvActivityDate;
        TextView tvTeamMember;
        TextView tvRoute;
        TextView tvActivitySubject;

        LinearLayout llEmployerAssessmentQuestionaireContainer;
        LinearLayout llKpiContainer;
        LinearLayout llSellInContainer;
        LinearLayout llSellOutContainer;
        LinearLayout llResultVisitsContainer;
        LinearLayout llResultVisitsInnerContainer;
        LinearLayout llHealthSecurityQuestionaireContainer;
        LinearLayout llStrongSkillContainer;
        LinearLayout llStrongSkillInnerContainer;
        LinearLayout llDevelopmentContainer;
        LinearLayout llDevelopmentInnerContainer;
        EditText edtRecommendationAndComment;

        LinearLayout llNextActivityContainer;
        TELREVIOSpinner spnNextActivitySubject;
        LinearLayout llNextActivityDate;
        TextView tvNextActivityDate;

        Button btnFinish;
        Button btnConfirm;
        LinearLayout llNoData;

        #endregion Controls

        #region Fields

        /// <summary>
        /// Backing field for SelectedActivityDate; null means no follow-up activity is created on
        /// save.
        /// </summary>
        DateTime? selectedActivityDate;
        /// <summary>
        /// Remembers the button whose date dialog is open, so the dialog callbacks can write the
        /// chosen deadline back onto its text.
        /// </summary>
        Button SelectedDevelopmentDeadlineButton;
        /// <summary>
        /// Key used by SelectedDevelopmentDeadlineAndCommentValue; it is set from the clicked
        /// button's Tag before any dialog opens.
        /// </summary>
        long? SelectedDevelopmentDeadlineAndCommentQuestionId;
        LayoutInflater Inflater;
        /// <summary>
        /// One entry per customer-performance question with its percentage, filled by
        /// SetCrPerformanceQuestionaires and read by SetSkillsAndDevelopments, so the former must
        /// run first.
        /// </summary>
        List<Tuple<SurveyQuestion, int>> SkillAndDevelopmentValues { get; set; } = new List<Tuple<SurveyQuestion, int>>();
        /// <summary>
        /// Deadline and comment per development question id, seeded by AddWeakSkillToUI with a null
        /// date and an empty string and later checked by Check.
        /// </summary>
        Dictionary<long?, Tuple<DateTime?, string>> DevelopmentDeadlineAndCommentValues { get; set; } = new Dictionary<long?, Tuple<DateTime?, string>>();

        #endregion Fields

        #region Properties

        ScreenMode SelectedScreenMode { get; set; }
        long? IdActivity { get; set; }
        long? IdActivityDate { get; set; }
        TSM.Activity Activity { get; set; }
        ActivityMember ActivityMember { get; set; }
        ActivityDate ActivityDate { get; set; }
        Survey SurveyCrPerformance { get; set; }
        Survey SurveyEmployeeAssessment { get; set; }
        Survey SurveyHealthSecurity { get; set; }
        SUR.Result ResultEmployeeAssessment { get; set; }
        /// <summary>
        /// One result per customer; each becomes a cell in every question row and is counted in the
        /// divisor of that question's percentage.
        /// </summary>
        List<SUR.Result> ResultsCrPerformance { get; set; }
        SUR.Result ResultHealthSecurity { get; set; }
        /// <summary>
        /// Setting this also refreshes tvNextActivityDate, so it must not be assigned before
        /// SetControlsAndEvents has found that view; null shows the underscore placeholder.
        /// </summary>
        DateTime? SelectedActivityDate
        {
            get
            {
                return selectedActivityDate;
            }
            set
            {
                selectedActivityDate = value;
                if (value.HasValue)
                    tvNextActivityDate.Text = selectedActivityDate.Value.ToString(DATE_FORMAT);
                else
                    tvNextActivityDate.Text = "__ __ ____";
            }
        }

        /// <summary>
        /// Reads and writes the dictionary entry for
        /// SelectedDevelopmentDeadlineAndCommentQuestionId; the getter throws KeyNotFoundException
        /// when AddWeakSkillToUI never added that id, while the setter adds or replaces.
        /// </summary>
        Tuple<DateTime?, string> SelectedDevelopmentDeadlineAndCommentValue
        {
            get
            {
                return DevelopmentDeadlineAndCommentValues[SelectedDevelopmentDeadlineAndCommentQuestionId];
            }
            set
            {
                DevelopmentDeadlineAndCommentValues[SelectedDevelopmentDeadlineAndCommentQuestionId] = value;
            }
        }

        #endregion Properties

        #region OnCreate

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Create your application here
            SetContentView(Resource.Layout.WorkWithResultActivity);

            // Views must be bound before StartUp, which fills and toggles them.
            SetControlsAndEvents();
            
            StartUp();
        }

        #endregion OnCreate

        #region Toolbar

        /// <summary>
        /// Red toolbar background and matching subtitle style for this screen.
        /// </summary>
        public override int? ToolbarBackgroundColorResourceId
        {
            get
            {
                return Resource.Color.ToolbarBackgroundRed;
            }
        }

        public override int? ToolbarSubTitleTextAppearanceResourceId
        {
            get
            {
                return Resource.Style.ToolBar_SubTitle_Red;
            }
        }
        #endregion Toolbar

        #region UI Events

        void SetControlsAndEvents()
        {
            llContainer = FindViewById<LinearLayout>(Resource.Id.llContainer);

            tvActivityDate = FindViewById<TextView>(Resource.Id.tvActivityDate);
            tvTeamMember = FindViewById<TextView>(Resource.Id.tvTeamMember);
            tvRoute = FindViewById<TextView>(Resource.Id.tvRoute);
            tvActivitySubject = FindViewById<TextView>(Resource.Id.tvActivitySubject);

            llEmployerAssessmentQuestionaireContainer = FindViewById<LinearLayout>(Resource.Id.llEmployerAssessmentQuestionaireContainer);
            llKpiContainer = FindViewById<LinearLayout>(Resource.Id.llKpiContainer);
            llSellInContainer = FindViewById<LinearLayout>(Resource.Id.llSellInContainer);
            llSellOutContainer = FindViewById<LinearLayout>(Resource.Id.llSellOutContainer);
            llResultVisitsContainer = FindViewById<LinearLayout>(Resource.Id.llResultVisitsContainer);
            llResultVisitsInnerContainer = FindViewById<LinearLayout>(Resource.Id.llResultVisitsInnerContainer);
            llHealthSecurityQuestionaireContainer = FindViewById<LinearLayout>(Resource.Id.llHealthSecurityQuestionaireContainer);
            llStrongSkillContainer = FindViewById<LinearLayout>(Resource.Id.llStrongSkillContainer);
            llStrongSkillInnerContainer = FindViewById<LinearLayout>(Resource.Id.llStrongSkillInnerContainer);
            llDevelopmentContainer = FindViewById<LinearLayout>(Resource.Id.llDevelopmentContainer);
            llDevelopmentInnerContainer = FindViewById<LinearLayout>(Resource.Id.llDevelopmentInnerContainer);
            edtRecommendationAndComment = FindViewById<EditText>(Resource.Id.edtRecommendationAndComment);

            llNextActivityContainer = FindViewById<LinearLayout>(Resource.Id.llNextActivityContainer);
            spnNextActivitySubject = FindViewById<TELREVIOSpinner>(Resource.Id.spnNextActivitySubject);
            llNextActivityDate = FindViewById<LinearLayout>(Resource.Id.llNextActivityDate);
            tvNextActivityDate = FindViewById<TextView>(Resource.Id.tvNextActivityDate);

            btnFinish = FindViewById<Button>(Resource.Id.btnFinish);
            btnConfirm = FindViewById<Button>(Resource.Id.btnConfirm);
            llNoData = FindViewById<LinearLayout>(Resource.Id.llNoData);

            // Only the next activity date row and the finish and confirm buttons are wired here;
            // the development rows are inflated later in AddWeakSkillToUI.
            llNextActivityDate.Click += LlNextActivityDate_Click;

            btnFinish.Click += BtnFinish_Click;
            btnConfirm.Click += BtnConfirm_Click;
        }
        #endregion UI Events

        #region StartUp

        void StartUp()
        {
            Inflater = LayoutInflater.From(this);

            SelectedScreenMode = Intent.GetLongExtra(IdScreenModeLong, 0).ObjectToEnum<ScreenMode>();

            // Only IdActivity is tested against -1, so a valid activity with a missing date id
            // reaches the First lookup below, which throws when no activity date matches.
            IdActivity = Intent.GetLongExtra(IdActivityLong, -1);
            IdActivityDate = Intent.GetLongExtra(IdActivityDateLong, -1);

            if (IdActivity > -1)
            {
                Activity = TSM.Activity.GetInstance(IdActivity);
                // First throws InvalidOperationException if the activity has no members; only the
                // first member is used for results, the header, the comment target and the
                // follow-up activity.
                ActivityMember = Activity.ActivityMembers.First();
                ActivityDate = Activity.ActivityDates.First(ad => ad.IdActivityDate.Equals(IdActivityDate));
                SurveyEmployeeAssessment = Survey.GetInstance(Activity.IdSurveyEmployeeAssessment);
                SurveyCrPerformance = Survey.GetInstance(Activity.IdSurveyCrPerformance);
                // An absent health-security survey is replaced by a new Survey so the IdSurvey and
                // Questions reads below do not dereference null.
                SurveyHealthSecurity = Survey.GetInstance(Activity.IdSurveyHealthSecurity) ?? new Survey();

                // In Execution mode results are fetched for the activity date's own day; the other
                // modes pass null as the answer date.
                DateTime? answerDate = SelectedScreenMode == ScreenMode.Execution ? ActivityDate.DtActivity : default(DateTime?);

                ResultEmployeeAssessment = SUR.Result.RetrieveResultByUserAndActivity(ActivityMember.IdUser, IdActivityDate, SurveyEmployeeAssessment.IdSurvey, answerDate);
                ResultsCrPerformance = SUR.Result.RetrieveCustomerResultsByActivity(IdActivityDate, Activity.IdSurveyCrPerformance, answerDate);
                ResultHealthSecurity = SUR.Result.RetrieveResultByUserAndActivity(ActivityMember.IdUser, IdActivityDate, SurveyHealthSecurity.IdSurvey, answerDate);

                // Order matters: SetCrPerformanceQuestionaires fills SkillAndDevelopmentValues,
                // which SetSkillsAndDevelopments reads, and that in turn seeds the development
                // deadline dictionary.
                SetActivityInfo();
                SetEmployerAssessmentQuestionaires();
                SetKPIs();
                SetCrPerformanceQuestionaires();
                SetHealthSecurityQuestionaires();
                SetSkillsAndDevelopments();
            }
            else
            {
                // Without an activity id the result layout is hidden, but the screen-mode branches
                // below still run, so Execution mode still loads subjects and shows the finish
                // button.
                llContainer.Visibility = ViewStates.Gone;
                llNoData.Visibility = ViewStates.Visible;
            }

            if (SelectedScreenMode == ScreenMode.Execution)
            {
                llNextActivityContainer.Visibility = ViewStates.Visible;

                SetActivitySubjects();

                btnFinish.Visibility = ViewStates.Visible;
                edtRecommendationAndComment.Enabled = true;
            }
            else if (SelectedScreenMode == ScreenMode.Confirm)
            {
                btnFinish.Visibility = ViewStates.Visible;
            }
            else if (SelectedScreenMode == ScreenMode.PreviousResult)
            {
                SetTitle(GetString(Resource.String.Summary_IndividualActivityResult));

                // Previous results show the first stored comment of the activity in the comment
                // box.
                SetComment();
            }

            // This final assignment decides the comment box state in every mode, overriding the
            // Execution branch: it is editable unless the user's FlLockComment is set, and even
            // then editable when the member's user has a non-empty DsGpid; with no ActivityMember
            // and the lock set it stays disabled.
            edtRecommendationAndComment.Enabled = !Global.User.FlLockComment || (ActivityMember != null && !ActivityMember.User.DsGpid.IsNullOrEmpty<char>());
        }

        #endregion StartUp

        #region SetActivityInfo

        void SetActivityInfo()
        {
            // A missing activity date shows as DateTime's default value formatted with
            // DATE_FORMAT.
            tvActivityDate.Text = ActivityDate.DtActivity.GetValueOrDefault().ToString(DATE_FORMAT);
            // Users with a hierarchy id get an empty route; others have their route looked up
            // through the agent linked to the user.
            tvRoute.Text = ActivityMember.User.IdHierarchy.HasValue ? string.Empty : Agent.RetrieveByIdUser(ActivityMember.IdUser).Route.DsRoute;
            tvTeamMember.Text = ActivityMember.User.DsUserDescription;
            // A dash stands in when the activity has no subject.
            tvActivitySubject.Text = Activity.ActivitySubject == null ? "-" : Activity.ActivitySubject.DsActivitySubject;
        }
        #endregion SetActivityInfo

        #region SetEmployerAssessmentQuestionaires

        /// <summary>
        /// Adds one row per question of the employee assessment survey, in the survey's question
        /// order.
        /// </summary>
        void SetEmployerAssessmentQuestionaires()
        {
            foreach (var questionItem in SurveyEmployeeAssessment.Questions)
            {
                View layoutResultEmployerAssessment = Inflater.Inflate(Resource.Layout.ResultEmployerAssessment, null);

                layoutResultEmployerAssessment.FindViewById<TextView>(Resource.Id.tvValue).Text = questionItem.DsQuestion;

                // The answer comes from the first result detail for this question, and ?. yields
                // null when there is none; answer true shows star, answer false star_safe_x, no
                // answer star_safe_onmark.
                byte? ra = ResultEmployeeAssessment.ResultDetails.FirstOrDefault(rd => rd.IdQuestion.Equals(questionItem.IdQuestion))?.FlAnswer;
                layoutResultEmployerAssessment.FindViewById<ImageView>(Resource.Id.ivValue).SetImageResource(ra.HasValue
                         ? (ra.ToBoolean() ? Resource.Drawable.star : Resource.Drawable.star_safe_x)
                         : Resource.Drawable.star_safe_onmark);

                llEmployerAssessmentQuestionaireContainer.AddView(layoutResultEmployerAssessment);
            }
        }

        #endregion SetEmployerAssessmentQuestionaires

        #region SetCrPerformanceQuestionaires

        void SetCrPerformanceQuestionaires()
        {
            // Collects the question groups used by the customer-performance survey, sorted by
            // description; questions without a group are handled below.
            List<QuestionGroup> listSurveyQuestionGroup = SurveyCrPerformance.Questions
                                                            .Where(q => q.IdQuestionGroup.HasValue)
                                                            .Select(q => q.QuestionGroup)
                                                            .OrderBy(g => g.DsQuestionGroup)
                                                            .Distinct()
                                                            .ToList();

            if (SurveyCrPerformance.Questions.Any(q => !q.IdQuestionGroup.HasValue))
            {
                // Ungrouped questions are gathered under a synthetic group with a null id and a
                // fixed title, added last so it follows the sorted groups.
                listSurveyQuestionGroup.Add(new QuestionGroup() { IdQuestionGroup = null, DsQuestionGroup = Global.Context.GetString(Resource.String.CrSellingPotential_Survey_Title) });
            }

            // Headers are suppressed only when the synthetic group is the sole group, e.g. a
            // survey whose questions all lack a group shows a flat list, while one real group plus
            // ungrouped questions shows both headers.
            bool hideHeader = (listSurveyQuestionGroup.Count == 1) && (listSurveyQuestionGroup.First().IdQuestionGroup == null);

            foreach (QuestionGroup questionGroup in listSurveyQuestionGroup)
            {
                // For the synthetic group, IdQuestionGroup.Equals(null) matches exactly the
                // questions whose group id has no value.
                IEnumerable<SurveyQuestion> listSurveyQuestion = SurveyCrPerformance.Questions.Where(q => q.IdQuestionGroup.Equals(questionGroup.IdQuestionGroup));

                if (!hideHeader)
                {
                    // Groups with no matching questions get no header.
                    if (listSurveyQuestion.Any())
                    {
                        AddQuestionGroupHeaderToUI(questionGroup);
                    }
                }

                foreach (SurveyQuestion questionItem in listSurveyQuestion)
                {
                    View layoutResultEmployerAssessment = Inflater.Inflate(Resource.Layout.ResultCrPerformance, null);

                    layoutResultEmployerAssessment.FindViewById<TextView>(Resource.Id.tvValue).Text = questionItem.DsQuestion;
                    LinearLayout llValues = layoutResultEmployerAssessment.FindViewById<LinearLayout>(Resource.Id.llValues);

                    int total = 0;
                    // One cell per customer result in ResultsCrPerformance order, so every
                    // question row has the same number of cells.
                    foreach (SUR.Result result in ResultsCrPerformance)
                    {
                        var resultDetail = result.ResultDetails.Where(rd => rd.IdQuestion.Equals(questionItem.IdQuestion)).FirstOrDefault();

                        View layoutResult = Inflater.Inflate(Resource.Layout.ResultCrPerformanceCellItem, null);
                        if (resultDetail != null)
                        {
                            layoutResult.FindViewById<ImageView>(Resource.Id.ivValue).SetImageResource(resultDetail.FlAnswer.HasValue
                                                                                                       ? (resultDetail.FlAnswer.ToBoolean ()? Resource.Drawable.star : Resource.Drawable.star_safe_x)
                                                                                                       : Resource.Drawable.star_safe_onmark);

                            // Only FlAnswer equal to 1 counts toward the total; other values, a
                            // null answer and a missing detail add nothing.
                            total += resultDetail.FlAnswer == 1 ? 1 : 0;
                        }
                        else
                        {
                            layoutResult.FindViewById<ImageView>(Resource.Id.ivValue).SetImageResource(Resource.Drawable.star_safe_onmark);
                        }

                        llValues.AddView(layoutResult);
                    }

                    // Share of customer results answered with 1, e.g. 2 of 3 results gives 2 / 3 *
                    // 100 = 66.67 before ToInt32; with no results it is 0 instead of dividing by
                    // zero.
                    int percent = ResultsCrPerformance.Count() == 0 ? 0 : ((decimal)total / ((decimal)ResultsCrPerformance.Count()) * 100).ToInt32();
                    // Every question's percentage is recorded, including 0 when there are no
                    // results, so such questions later rank as development items.
                    SkillAndDevelopmentValues.Add(Tuple.Create<SurveyQuestion, int>(questionItem, percent));
                    layoutResultEmployerAssessment.FindViewById<TextView>(Resource.Id.tvVisitCount).Text = string.Format("{0} %", percent) ;

                    llResultVisitsInnerContainer.AddView(layoutResultEmployerAssessment);
                }
            }
        }

        /// <summary>
        /// Header rows go into the same inner container as the question rows, directly before that
        /// group's questions.
        /// </summary>
        void AddQuestionGroupHeaderToUI(QuestionGroup questionGroup)
        {
            View view = Inflater.Inflate(Resource.Layout.ResultCrPerformanceItemHeader, null);
            view.FindViewById<TextView>(Resource.Id.tvHeader).Text = questionGroup.DsQuestionGroup;
            llResultVisitsInnerContainer.AddView(view);
        }
        #endregion SetCrPerformanceQuestionaires

        #region SetHealthSecurityQuestionaires

        /// <summary>
        /// Same row and icon logic as the employee assessment section, using the health-security
        /// survey and its result.
        /// </summary>
        void SetHealthSecurityQuestionaires()
        {
            foreach (var questionItem in SurveyHealthSecurity.Questions)
            {
                View layoutResultEmployerAssessment = Inflater.Inflate(Resource.Layout.ResultHealthSecurity, null);

                layoutResultEmployerAssessment.FindViewById<TextView>(Resource.Id.tvValue).Text = questionItem.DsQuestion;
                byte? ra = ResultHealthSecurity.ResultDetails.FirstOrDefault(rd => rd.IdQuestion.Equals(questionItem.IdQuestion))?.FlAnswer;
                layoutResultEmployerAssessment.FindViewById<ImageView>(Resource.Id.ivValue).SetImageResource(ra.HasValue
                         ? (ra.ToBoolean() ? Resource.Drawable.star : Resource.Drawable.star_safe_x)
                         : Resource.Drawable.star_safe_onmark);

                llHealthSecurityQuestionaireContainer.AddView(layoutResultEmployerAssessment);
            }
        }

        #endregion SetHealthSecurityQuestionaires

        #region SetKPIs

        void SetKPIs()
        {

            // The KPI section is always hidden on this screen; nothing is added to it.
            llKpiContainer.Visibility = ViewStates.Gone;
        }

        #endregion SetKPIs

        #region SetSkillsAndDevelopments

        void SetSkillsAndDevelopments()
        {
            llStrongSkillContainer.Visibility = ViewStates.Gone;
            llDevelopmentContainer.Visibility = ViewStates.Gone;

            // A percentage of 80 or more counts as a strong skill, anything below as a development
            // need.
            int strongSkillMinScore = 80;

            if(SkillAndDevelopmentValues.Any(sv=>sv.Item2 >= strongSkillMinScore))
            {
                llStrongSkillContainer.Visibility = ViewStates.Visible;
                // Up to three strong skills, highest percentage first with ties broken by
                // ascending question id; e.g. percentages 100, 90, 90, 85 show 100 and both 90s.
                foreach (var skillValue in SkillAndDevelopmentValues.Where(sv => sv.Item2 >= strongSkillMinScore).OrderByDescending(sv => sv.Item2).ThenBy(sv => sv.Item1.IdQuestion).Take(3))
                {
                    AddStrongSkillToUI(skillValue);
                }
            }

            if(SkillAndDevelopmentValues.Any(sv=>sv.Item2 < strongSkillMinScore))
            {
                llDevelopmentContainer.Visibility = ViewStates.Visible;
                // Up to three development items, lowest percentage first with the same tie-break;
                // e.g. 10, 40, 40, 70, 79 show 10 and both 40s, and only these get deadline
                // dictionary entries.
                foreach (var skillValue in SkillAndDevelopmentValues.Where(sv => sv.Item2 < strongSkillMinScore).OrderBy(sv => sv.Item2).ThenBy(sv => sv.Item1.IdQuestion).Take(3))
                {
                    AddWeakSkillToUI(skillValue);
                }
            }
        }

        /// <summary>
        /// Inflates a development row and seeds its deadline and comment entry with no date and an
        /// empty comment; Dictionary.Add throws ArgumentException if the same question id is added
        /// twice.
        /// </summary>
        void AddWeakSkillToUI(Tuple<SurveyQuestion, int> skillValue)
        {
            View view = Inflater.Inflate(Resource.Layout.WorkWithResultWeakSkillDevelopmentItem, null);
            view.FindViewById<TextView>(Resource.Id.tvValue).Text = skillValue.Item1.DsQuestion;

            llDevelopmentInnerContainer.AddView(view);

            DevelopmentDeadlineAndCommentValues.Add(skillValue.Item1.IdQuestion, Tuple.Create<DateTime?, string>(default(DateTime?), string.Empty));
        }

        void AddStrongSkillToUI(Tuple<SurveyQuestion, int> skillValue)
        {
            View view = Inflater.Inflate(Resource.Layout.WorkWithResultStrongSkillItem, null);
            view.FindViewById<TextView>(Resource.Id.tvStrongSkillValue).Text = skillValue.Item1.DsQuestion;
            // Strong skills carry no deadline, so the row's deadline text is hidden.
            view.FindViewById<TextView>(Resource.Id.tvStrongSkillDeadline).Visibility = ViewStates.Gone;

            llStrongSkillInnerContainer.AddView(view);
        }

        #endregion SetSkillsAndDevelopments

        #region SetActivitySubjects

        void SetActivitySubjects()
        {
            // The adapter maps each subject to its id, or 0 when that is null, and its
            // description, and receives the please-select string.
            GenericSpinnerAdapter<ActivitySubject> wfaAdapter = new GenericSpinnerAdapter<ActivitySubject>(this, r => r.IdActivitySubject.GetValueOrDefault(), r => r.DsActivitySubject, GetString(Resource.String.PleaseSelect));
            wfaAdapter.Items.ReplaceAllExistingItems(ActivitySubject.RetrieveAll(), true);
            spnNextActivitySubject.Adapter = wfaAdapter;
        }
        #endregion SetActivitySubjects

        #region SetComment

        void SetComment()
        {
            // Only the first comment returned for the activity is shown; with none, the box is
            // given null text.
            ActivityComment comment = ActivityComment.RetriveByActivity(IdActivity).FirstOrDefault();

            edtRecommendationAndComment.Text = comment?.DsComment;
        }
        #endregion SetComment

        #region Check

        /// <summary>
        /// Returns false and shows every failure in one notification when a development deadline or
        /// the next activity date is today or earlier; unset dates pass.
        /// </summary>
        bool Check()
        {
            List<string> messages = new List<string>();

            // A date passes only at or after tomorrow's midnight, e.g. a deadline equal to today
            // is earlier than DateTime.Today.AddDays(1) and is rejected.
            bool checkResults = DevelopmentDeadlineAndCommentValues.Any(x => x.Value.Item1.HasValue && x.Value.Item1.Value<DateTime.Today.AddDays(1));
            if (checkResults)
            {
                messages.Add(GetString(Resource.String.WorkWithResult_ValidateDevelopmentDeadLine));
            }

            // No next activity date means no follow-up will be created, so there is nothing to
            // validate.
            if (SelectedActivityDate.HasValue)
            {
                checkResults = SelectedActivityDate.Value < DateTime.Today.AddDays(1);
                if (checkResults)
                {
                    messages.Add(GetString(Resource.String.WorkWithResult_ValidateNextActivityDate));
                }
            }

            if (messages.Any())
            {
                ControlUtils.NotificationShow(this, string.Join("\n", messages), Resource.String.Error);

                return false;
            }

            return true;
        }
        #endregion Check

        #region Button Events

        /// <summary>
        /// The clicked button's Tag holds the question id; the id and the button are stored before
        /// the dialog opens because the OK and clear callbacks resolve the entry and the label
        /// through them.
        /// </summary>
        private void BtnDeadline_Click(object sender, EventArgs e)
        {
            Button view = sender as Button;
            SelectedDevelopmentDeadlineButton = view;
            SelectedDevelopmentDeadlineAndCommentQuestionId = view.Tag.ToInt64();

            // The picker starts at the stored deadline, or at now when none is set.
            Dialogs.DatePickerDialog dialog = new Dialogs.DatePickerDialog(GetString(Resource.String.WorkWithResult_ValidateClearSelectionDevelopmentDeadLine),SelectedDevelopmentDeadlineAndCommentValue.Item1.GetValueOrDefault(DateTime.Now));
            dialog.OkClicked += (ss, selectedDate) =>
            {
                // Only the date part of the tuple is replaced; the existing comment is carried
                // over.
                this.SelectedDevelopmentDeadlineAndCommentValue = Tuple.Create<DateTime?, string>(selectedDate, SelectedDevelopmentDeadlineAndCommentValue.Item2);
                SelectedDevelopmentDeadlineButton.Text = selectedDate.ToString(DATE_FORMAT);
            };
            dialog.ClearClicked += (ss, ee) =>
            {
                this.SelectedDevelopmentDeadlineAndCommentValue = Tuple.Create<DateTime?, string>(default(DateTime?), SelectedDevelopmentDeadlineAndCommentValue.Item2);
                // Clearing resets the button text to the TimeTo string and keeps the comment.
                SelectedDevelopmentDeadlineButton.Text = GetString(Resource.String.TimeTo);
            };
            dialog.Show(SupportFragmentManager, "DatePickerDialog");
        }

        /// <summary>
        /// In Execution mode the comment is edited in a dialog; in other modes it is only shown, or
        /// a not-defined message appears when it is empty.
        /// </summary>
        private void BtnComment_Click(object sender, EventArgs e)
        {
            Button view = sender as Button;
            SelectedDevelopmentDeadlineAndCommentQuestionId = view.Tag.ToInt64 ();

            if (SelectedScreenMode == ScreenMode.Execution)
            {

                ActivityCommentDialog dialog = new ActivityCommentDialog(GetString(Resource.String.WorkWithResult_DevelopmentComment),SelectedDevelopmentDeadlineAndCommentValue.Item2);
                dialog.DialogResult += (ss, ee) =>
                {
                    // The new comment replaces only the comment part of the tuple, keeping the
                    // deadline.
                    this.SelectedDevelopmentDeadlineAndCommentValue = Tuple.Create<DateTime?, string>(this.SelectedDevelopmentDeadlineAndCommentValue.Item1, ee.DsActivityComment);
                };
                dialog.Clear += (ss, ee) =>
                {
                    this.SelectedDevelopmentDeadlineAndCommentValue = Tuple.Create<DateTime?, string>(this.SelectedDevelopmentDeadlineAndCommentValue.Item1, string.Empty);
                };
                dialog.Show(SupportFragmentManager, "CommentDialog");
            }
            else
            {
                if (SelectedDevelopmentDeadlineAndCommentValue.Item2.IsNullOrEmpty<char>())
                    ControlUtils.NotificationShow(this, Resource.String.WorkWithResult_DevelopmentCommentNotDefinedMessage, Resource.String.WorkWithResult_DevelopmentComment);
                else
                    ControlUtils.NotificationShow(this, SelectedDevelopmentDeadlineAndCommentValue.Item2, GetString(Resource.String.WorkWithResult_DevelopmentComment));
            }
        }

        /// <summary>
        /// Assigning SelectedActivityDate in the callbacks also updates the date label through the
        /// property setter.
        /// </summary>
        private void LlNextActivityDate_Click(object sender, EventArgs e)
        {
            Dialogs.DatePickerDialog dialog = new Dialogs.DatePickerDialog(GetString(Resource.String.WorkWithResult_NextActivityDate), SelectedActivityDate.GetValueOrDefault(DateTime.Now));
            dialog.OkClicked += (ss, selectedDate) =>
            {
                SelectedActivityDate = selectedDate;
            };
            dialog.ClearClicked += (ss, ee) =>
            {
                SelectedActivityDate = null;
            };
            dialog.Show(SupportFragmentManager, "DatePickerDialog");
        }

        /// <summary>
        /// Save runs only after Check passes and the user confirms; the confirmation text depends
        /// on whether a next activity date is set.
        /// </summary>
        private void BtnFinish_Click(object sender, EventArgs e)
        {
            if (Check())
            {
                if (SelectedActivityDate.HasValue)
                {
                    ControlUtils.ConfirmShow(this, Resource.String.WorkWithResult_NextActivityDefinedRemarkMessage, () => { Save(); });
                }
                else
                {
                    ControlUtils.ConfirmShow(this, Resource.String.WorkWithResult_NextActivityNotDefinedRemarkMessage, () => { Save(); });
                }
            }
        }

        /// <summary>
        /// All writes share one transaction: a failed Save or CreateActivity throws, the catch
        /// shows the error and clears flSuccess, and finally rolls back instead of committing.
        /// </summary>
        void Save()
        {
            bool flSuccess = true;

            using (DbTransaction t = DbUtils.SfaDb.BeginTransaction())
            {
                try
                {
                    // A comment record is written only when the box has text, and the stored text
                    // is trimmed.
                    if (!edtRecommendationAndComment.Text.IsNullOrEmpty<char>())
                    {
                        ActivityComment _Comment = new ActivityComment()
                        {
                            IdActivity = Activity.IdActivity,
                            IdActivityDate = ActivityDate.IdActivityDate,
                            IdCommentTarget = ActivityMember.IdUser,
                            IdCommentType = 1,
                            DsUniqueKey = Guid.NewGuid().ToString(),
                            DsActivityUniqueKey = Activity.DsUniqueKey,
                            DsActivityDateUniqueKey = ActivityDate.DsUniqueKey,
                            Valid = true,
                            DsComment = edtRecommendationAndComment.Text.Trim()
                        };

                        // A false return from Save is turned into an exception carrying its error
                        // messages so the whole transaction is rolled back.
                        if (!_Comment.Save(t))
                            throw new Exception(string.Join("\n", _Comment.Errors));
                    }

                    // Closing the activity date stamps its end time with now and clears VrFlSent
                    // before saving it.
                    ActivityDate.DtDayEnd = DateTime.Now;
                    ActivityDate.VrFlSent = false;
                    if (!ActivityDate.Save(t))
                        throw new Exception(string.Join("\n", ActivityDate.Errors));

                    // The follow-up activity starts and ends on the chosen date, reuses the
                    // current activity's three survey ids and user, takes its subject from the
                    // spinner (null when nothing is selected), and gets one date and one member,
                    // the same user as the current member.
                    if (SelectedActivityDate.HasValue)
                    {
                        TSM.Activity nextActivity = new TSM.Activity
                        {
                            DtActivityStart = SelectedActivityDate,
                            DtActivityEnd = SelectedActivityDate,
                            IdActivityType = 1,
                            IdActivitySubject = spnNextActivitySubject.SelectedItem<ActivitySubject>()?.IdActivitySubject,
                            IdActivityStatus = 1,
                            IdSurveyEmployeeAssessment = Activity.IdSurveyEmployeeAssessment,
                            IdSurveyCrPerformance = Activity.IdSurveyCrPerformance,
                            IdSurveyHealthSecurity = Activity.IdSurveyHealthSecurity,
                            IdUser = Activity.IdUser,
                            Valid = true
                        };

                        nextActivity.ActivityDates.Add(new TSM.ActivityDate()
                        {
                            DtActivity = SelectedActivityDate,
                            Valid = true
                        });

                        nextActivity.ActivityMembers.Add(new TSM.ActivityMember()
                        {
                            IdUser = ActivityMember.IdUser,
                            Valid = true
                        });

                        // Created with the same transaction, so on failure it is rolled back
                        // together with the comment and the closed activity date.
                        TSM.ActivityManager.CreateActivity(nextActivity, t);
                    }

                    if (SelectedActivityDate.HasValue)
                        ControlUtils.ShowToast(this, Resource.String.WorkWithResult_ActivityFinishedNextActivityCreatedMessage);
                    else
                        ControlUtils.ShowToast(this, Resource.String.WorkWithResult_ActivityFinishedMessage);

                    // Clears the global ongoing activity date, then returns Ok to the caller and
                    // closes the screen.
                    Global.OnGoingActivityDate = null;

                    SetResult(Android.App.Result.Ok);
                    Finish();
                }
                catch (Exception ex)
                {
                    ControlUtils.NotificationShow(this, Resource.String.ResultWithSummaryByCustomer_SaveException, string.Format("{0} : {1}", GetString(Resource.String.Error), ex.GetDetailedMessage()));
                    flSuccess = false;
                }
                finally
                {
                    if (flSuccess) t.Commit();
                    else t.Rollback();
                }
            }

        }

        void BtnConfirm_Click(object sender, EventArgs e)
        {
        }
        #endregion Button Events
    }
}
