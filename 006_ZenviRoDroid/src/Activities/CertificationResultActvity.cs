/*
 * Shows the scored result of a certification activity and, when the user confirms, saves it.
 * OnCreate binds the views, then StartUp reads the activity and date ids from the intent and loads
 * the activity, both surveys, their questions and the stored answers. From these,
 * SetCertificationStatus, CalculateQuesitonPoints and GenerateSurveys fill the summary panel and
 * build one row per question. While building the rows, GenerateSurveys also collects a
 * CertificationPoint per question into CalculatedPoints. The finish button closes the activity
 * date and saves those points, so the rows must be generated before it is pressed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;
using TSM;

namespace ZenviRo.Droid.Activities
{
    [Activity(Label = "@string/CertificationResultActivity_ActivityTitle",
        WindowSoftInputMode = SoftInput.StateHidden,
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class CertificationResultActvity : BaseActivity
    {
        /// <summary>
        /// Pressing this button runs BtnFinish_Click, which saves the date and the points collected
        /// while the rows were built.
        /// </summary>
        private Button btnFinish;
        /// <summary>
        /// Summary rows for general requirements. GenerateSurveys hides them when the general
        /// requirement survey has no questions.
        /// </summary>
        private LinearLayout llGeneralRequirementsAllQuestions;
        private LinearLayout llGeneralRequirementsAdvancedQuestions;
        private LinearLayout llCertificationGeneralRequirementsHeader;
        private TextView tvGeneralRequirementsTitle;
        private TextView tvCertificationCustomerActivityTitle;
        private TextView tvCertificationDate;
        private TextView tvCertifiedTeamMember;
        private TextView tvVisitedCustomers;
        private TextView tvCertificationStatus;

        /// <summary>
        /// Combined totals: the general requirement values plus the customer activity values, as
        /// summed in CalculateQuesitonPoints.
        /// </summary>
        private TextView tvAllQuestionsTotalMaxPoints;
        private TextView tvAllQuestionsTotalFactPoints;
        private TextView tvAllQuestionsSkillAssessment;
        private TextView tvAllAdvancedQuestionsTotalMaxPoints;
        private TextView tvAllAdvancedQuestionsTotalFactPoints;
        private TextView tvAllAdvancedQuestionsSkillAssessment;

        /// <summary>
        /// General requirement totals and percentages for all questions and for advanced questions
        /// only.
        /// </summary>
        private TextView tvGrAllQuestionsTotalMaxPoints;
        private TextView tvGrAllQuestionsTotalFactPoints;
        private TextView tvGrAllQuestionsSkillAssessment;
        private TextView tvGrAdvancedQuestionsTotalMaxPoints;
        private TextView tvGrAdvancedQuestionsTotalFactPoints;
        private TextView tvGrAdvancedQuestionsSkillAssessment;

        /// <summary>
        /// Customer activity totals. Their earned points are averaged over the customer results,
        /// not summed.
        /// </summary>
        private TextView tvCaAllQuestionsTotalMaxPoints;
        private TextView tvCaAllQuestionsTotalFactPoints;
        private TextView tvCaAllQuestionsSkillAssessment;
        private TextView tvCaAdvancedQuestionsTotalMaxPoints;
        private TextView tvCaAdvancedQuestionsTotalFactPoints;
        private TextView tvCaAdvancedQuestionsSkillAssessment;

        /// <summary>
        /// Intent extra keys. StartUp reads each with a default of -1, so a missing extra gives an
        /// id of -1, not null.
        /// </summary>
        public const string IdActivityLong = "IdActivityLong";
        public const string IdActivityDateLong = "IdActivityDateLong";
        public const string VisitedCustomerLong = "VisitedCustomerLong";

        /// <summary>
        /// Set from the intent in StartUp; every loader below depends on this id.
        /// </summary>
        private long? IdActivity { get; set; }

        private long? IdActivityDate { get; set; }

        private long? VisitedCustomer { get; set; }

        private TSM.Activity Activity { get; set; }

        private List<SUR.SurveyQuestion> GeneralRequirementSurveyQuestions { get; set; }

        private List<SUR.SurveyQuestion> CustomerActivitySurveyQuestions { get; set; }

        private SUR.Result GeneralRequirementResult { get; set; }

        /// <summary>
        /// One result per customer visit on this activity date. Its Count drives the certification
        /// status, the averaging of customer points and the per-question maximum.
        /// </summary>
        private List<SUR.Result> CustomerActivityResults { get; set; }

        private SUR.Survey SurveyGeneralRequirement { get; set; }

        private SUR.Survey SurveyCustomerActivity { get; set; }

        private List<SUR.ResultDetail> SurveyResult { get; set; }

        /// <summary>
        /// Filled by GenerateSurveys with one entry per rendered question, first for general
        /// requirements, then for customer activity. These entries are saved only after a confirmed
        /// finish.
        /// </summary>
        private List<CertificationPoint> CalculatedPoints { get; set; } = new List<CertificationPoint>();

        private ActivityMember ActivityMember
        {
            get
            {
                // The first member is taken as the certified team member. First throws
                // InvalidOperationException when the activity has no members.
                return this.Activity.ActivityMembers.First();
            }
        }

        private ActivityDate ActivityDate
        {
            get
            {
                // Evaluated again on every access. It throws when no date of the activity matches
                // IdActivityDate, for example when the intent carried -1.
                return this.Activity.ActivityDates.First(ad => ad.IdActivityDate.Equals(this.IdActivityDate));
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The layout must be set before SetControlsAndEvents looks up views, and StartUp
            // writes into those views, so the three calls must keep this order.
            base.OnCreate(savedInstanceState);

            this.SetContentView(Resource.Layout.CertificationResultLayout);

            this.SetControlsAndEvents();
            this.StartUp();
        }

        /// <summary>
        /// These toolbar overrides supply resource ids that BaseActivity uses to style the toolbar
        /// for this screen.
        /// </summary>
        public override int? ToolbarIconResourceId
        {
            get
            {
                return Resource.Mipmap.certified;
            }
        }

        public override int? ToolbarBackgroundColorResourceId
        {
            get
            {
                return Resource.Color.colorPrimaryHalfTransparent;
            }
        }

        public override int? ToolbarSubTitleTextAppearanceResourceId
        {
            get
            {
                return Resource.Style.SubTitleAppearence;
            }
        }

        private void SetControlsAndEvents()
        {
            // These views are looked up once and kept in fields, because StartUp and the
            // calculation methods write into them.
            this.llCertificationGeneralRequirementsHeader = this.FindViewById<LinearLayout>(Resource.Id.llCertificationGeneralRequirementsTitle);

            this.llGeneralRequirementsAllQuestions = this.FindViewById<LinearLayout>(Resource.Id.llGeneralRequirementsAllQuestions);
            this.llGeneralRequirementsAdvancedQuestions = this.FindViewById<LinearLayout>(Resource.Id.llGeneralRequirementsAdvancedQuestions);

            this.tvGeneralRequirementsTitle = this.FindViewById<TextView>(Resource.Id.tvSurveyTitle);
            this.tvCertificationCustomerActivityTitle = this.FindViewById<TextView>(Resource.Id.tvCertificationCustomerActivityTitle);
            this.tvCertificationDate = this.FindViewById<TextView>(Resource.Id.tvCertificationDate);
            this.tvCertifiedTeamMember = this.FindViewById<TextView>(Resource.Id.tvCertifiedTeamMember);
            this.tvVisitedCustomers = this.FindViewById<TextView>(Resource.Id.tvVisitedCustomers);
            this.tvCertificationStatus = this.FindViewById<TextView>(Resource.Id.tvCertificationStatus);

            #region Setting TextViews in summary panel
            this.tvAllQuestionsTotalFactPoints = this.FindViewById<TextView>(Resource.Id.tvAllQuestionsTotalFactPoints);
            this.tvAllQuestionsTotalMaxPoints = this.FindViewById<TextView>(Resource.Id.tvAllQuestionsTotalMaxPoints);
            this.tvAllQuestionsSkillAssessment = this.FindViewById<TextView>(Resource.Id.tvAllQuestionsSkillAssessment);
            this.tvAllAdvancedQuestionsTotalMaxPoints = this.FindViewById<TextView>(Resource.Id.tvAllAdvancedQuestionsTotalMaxPoints);
            this.tvAllAdvancedQuestionsTotalFactPoints = this.FindViewById<TextView>(Resource.Id.tvAllAdvancedQuestionsTotalFactPoints);
            this.tvAllAdvancedQuestionsSkillAssessment = this.FindViewById<TextView>(Resource.Id.tvAllAdvancedQuestionsSkillAssessment);

            this.tvGrAllQuestionsTotalMaxPoints = this.FindViewById<TextView>(Resource.Id.tvGrAllQuestionsTotalMaxPoints);
            this.tvGrAllQuestionsTotalFactPoints = this.FindViewById<TextView>(Resource.Id.tvGrAllQuestionsTotalFactPoints);
            this.tvGrAllQuestionsSkillAssessment = this.FindViewById<TextView>(Resource.Id.tvGrAllQuestionsSkillAssessment);
            this.tvGrAdvancedQuestionsTotalMaxPoints = this.FindViewById<TextView>(Resource.Id.tvGrAdvancedQuestionsTotalMaxPoints);
            this.tvGrAdvancedQuestionsTotalFactPoints = this.FindViewById<TextView>(Resource.Id.tvGrAdvancedQuestionsTotalFactPoints);
            this.tvGrAdvancedQuestionsSkillAssessment = this.FindViewById<TextView>(Resource.Id.tvGrAdvancedQuestionsSkillAssessment);

            this.tvCaAllQuestionsTotalMaxPoints = this.FindViewById<TextView>(Resource.Id.tvCaAllQuestionsTotalMaxPoints);
            this.tvCaAllQuestionsTotalFactPoints = this.FindViewById<TextView>(Resource.Id.tvCaAllQuestionsTotalFactPoints);
            this.tvCaAllQuestionsSkillAssessment = this.FindViewById<TextView>(Resource.Id.tvCaAllQuestionsSkillAssessment);
            this.tvCaAdvancedQuestionsTotalMaxPoints = this.FindViewById<TextView>(Resource.Id.tvCaAdvancedQuestionsTotalMaxPoints);
            this.tvCaAdvancedQuestionsTotalFactPoints = this.FindViewById<TextView>(Resource.Id.tvCaAdvancedQuestionsTotalFactPoints);
            this.tvCaAdvancedQuestionsSkillAssessment = this.FindViewById<TextView>(Resource.Id.tvCaAdvancedQuestionsSkillAssessment);
            #endregion

            this.btnFinish = this.FindViewById<Button>(Resource.Id.btnFinish);
            // The handler is attached once, during creation, so a single click runs a single
            // confirmation.
            this.btnFinish.Click += this.BtnFinish_Click;
        }

        private void StartUp()
        {
            // GetLongExtra returns -1 when the key is absent. The value is then stored in a
            // nullable field, so it is never null.
            this.IdActivity = this.Intent.GetLongExtra(CertificationResultActvity.IdActivityLong, -1);
            this.IdActivityDate = this.Intent.GetLongExtra(CertificationResultActvity.IdActivityDateLong, -1);

            // Each step below reads this activity, so a failed lookup stops the whole startup.
            this.Activity = TSM.Activity.GetInstance(this.IdActivity);

            this.SurveyGeneralRequirement = SUR.Survey.GetInstance(this.Activity.IdSurveyGeneralRequirement);
            this.SurveyCustomerActivity = SUR.Survey.GetInstance(this.Activity.IdSurveyCustomerActivity);

            // Appends the certification type's description to the label-based title.
            this.Title += this.Activity.CertificationType.DsCertificationType;

            this.SetSubtitle(this.ActivityMember.User.DsUserDescription);

            this.tvCertifiedTeamMember.Text = this.ActivityMember.User.DsUserDescription;
            // Shows the activity start date as month.day.year, for example 03.07.2024.
            this.tvCertificationDate.Text = $"{this.Activity.DtActivityStart:MM.dd.yyyy}";

            // Shows the visit count as it was passed in. The status and the averages use
            // CustomerActivityResults.Count instead.
            this.VisitedCustomer = this.Intent.GetLongExtra(CertificationResultActvity.VisitedCustomerLong, -1);
            this.tvVisitedCustomers.Text = this.VisitedCustomer.ToString();

            // Each section heading is built from a string resource combined with the matching
            // survey's description.
            this.tvGeneralRequirementsTitle.Text = GetString(Resource.String.Result_General_Requirements_Title).With(this.SurveyGeneralRequirement.DsSurvey);
            this.tvCertificationCustomerActivityTitle.Text = GetString(Resource.String.Result_Customer_Activity_Title).With(this.SurveyCustomerActivity.DsSurvey);

            this.GeneralRequirementSurveyQuestions = SUR.SurveyQuestion.RetrieveAll(this.Activity.IdSurveyGeneralRequirement);
            this.CustomerActivitySurveyQuestions = SUR.SurveyQuestion.RetrieveAll(this.Activity.IdSurveyCustomerActivity);
            // The general requirement result is a single result, found by user, activity date,
            // survey and the day of the selected activity date.
            this.GeneralRequirementResult = SUR.Result.RetrieveResultByUserAndActivity(this.ActivityMember.IdUser, this.IdActivityDate, this.Activity.IdSurveyGeneralRequirement, this.ActivityDate.DtActivity);
            // Customer results are every result of the customer survey for this activity date and
            // day, with no user filter.
            this.CustomerActivityResults = SUR.Result.RetrieveCustomerResultsByActivity(this.IdActivityDate, this.Activity.IdSurveyCustomerActivity, this.ActivityDate.DtActivity);

            // Status and totals are computed first. GenerateSurveys then renders the rows and
            // collects CalculatedPoints, which the finish button depends on.
            this.SetCertificationStatus();
            this.CalculateQuesitonPoints();
            this.GenerateSurveys();
        }

        private void SetCertificationStatus()
        {
            // When the minimum-customer parameter is unset, the result is always shown as not
            // certified.
            if (Global.Parameters.MtMinCertifiedCustomer.HasValue)
            {
                long task = Global.Parameters.MtMinCertifiedCustomer.Value;

                // Certified when the number of customer results reaches the minimum. Example: with
                // a minimum of 3, two results give not certified and three give certified.
                if (this.CustomerActivityResults.Count < task)
                {
                    this.tvCertificationStatus.Text = GetString(Resource.String.CertificationResult_Status_Not_Certified);
                }
                else
                {
                    this.tvCertificationStatus.Text = GetString(Resource.String.CertificationResult_Status_Certified);
                }
            }
            else
            {
                this.tvCertificationStatus.Text = GetString(Resource.String.CertificationResult_Status_Not_Certified);
            }
        }

        private void CalculateQuesitonPoints()
        {
            // Maximum points are the sum of question scores, and a question without MtScore adds
            // 0. The combined maximum counts each customer question once, not once per visit.
            long gQTotalMaxPoints = this.GeneralRequirementSurveyQuestions.Sum(sq => sq.MtScore ?? 0);
            long cAQTotalMaxPoints = this.CustomerActivitySurveyQuestions.Sum(sq => sq.MtScore ?? 0);
            long aQTotalMaxPoints = gQTotalMaxPoints + cAQTotalMaxPoints;

            // Advanced maximums use the same sums, limited to questions whose FlAdvanced is set.
            long gQTotalAdvanceMaxPoints = this.GeneralRequirementSurveyQuestions.Where(sq => sq.FlAdvanced).Sum(sq => sq.MtScore ?? 0);
            long cAQTotalAdvanceMaxPoints = this.CustomerActivitySurveyQuestions.Where(sq => sq.FlAdvanced).Sum(sq => sq.MtScore ?? 0);
            long aQTotalAdvanceMaxPoints = gQTotalAdvanceMaxPoints + cAQTotalAdvanceMaxPoints;

            // Earned points count only details that are marked valid and whose answer is present
            // and true. Each such detail adds its own MtScore.
            long gQTotalFactPoints = this.GeneralRequirementResult.ResultDetails.Where(rd => rd.Valid.GetValueOrDefault() && rd.FlAnswer.HasValue && rd.FlAnswer.ToBoolean()).Sum(rd => rd.MtScore ?? 0);
            // A detail counts as advanced when its IdQuestion matches an advanced question of the
            // general requirement survey.
            long gQTotalAdvanceFactPoints = this.GeneralRequirementResult.ResultDetails.Where(rd => rd.Valid.GetValueOrDefault() && rd.FlAnswer.HasValue && rd.FlAnswer.ToBoolean() && this.GeneralRequirementSurveyQuestions.Any(sq => sq.IdQuestion.Equals(rd.IdQuestion) && sq.FlAdvanced)).Sum(rd => rd.MtScore ?? 0);

            long cATotalFactPoints = 0;
            long cATotalAdvanceFactPoints = 0;

            // This guard avoids dividing by zero. With no customer results, both customer values
            // stay 0.
            if (this.CustomerActivityResults.Count > 0)
            {
                // Customer points are averaged per visit with integer division. Example: visits
                // earning 10, 8 and 7 give 25 / 3 = 8.
                cATotalFactPoints = this.CustomerActivityResults.SelectMany(rd => rd.ResultDetails).Where(rd => rd.Valid.GetValueOrDefault() && rd.FlAnswer.HasValue && rd.FlAnswer.ToBoolean()).Sum(rd => rd.MtScore ?? 0) / this.CustomerActivityResults.Count;
                cATotalAdvanceFactPoints = this.CustomerActivityResults.SelectMany(rd => rd.ResultDetails).Where(rd => rd.Valid.GetValueOrDefault() && rd.FlAnswer.HasValue && rd.FlAnswer.ToBoolean() && this.CustomerActivitySurveyQuestions.Any(sq => sq.IdQuestion.Equals(rd.IdQuestion) && sq.FlAdvanced)).Sum(rd => rd.MtScore ?? 0) / this.CustomerActivityResults.Count;
            }

            // Combined earned points add the single general requirement result to the averaged
            // customer points, which matches the combined maximum computed above.
            long aQTotalFactPoints = gQTotalFactPoints + cATotalFactPoints;
            long aQTotalAdvanceFactPoints = gQTotalAdvanceFactPoints + cATotalAdvanceFactPoints;

            this.tvAllQuestionsTotalMaxPoints.Text = aQTotalMaxPoints.ToString();
            this.tvGrAllQuestionsTotalMaxPoints.Text = gQTotalMaxPoints.ToString();
            this.tvCaAllQuestionsTotalMaxPoints.Text = cAQTotalMaxPoints.ToString();

            this.tvAllAdvancedQuestionsTotalMaxPoints.Text = aQTotalAdvanceMaxPoints.ToString();
            this.tvGrAdvancedQuestionsTotalMaxPoints.Text = gQTotalAdvanceMaxPoints.ToString();
            this.tvCaAdvancedQuestionsTotalMaxPoints.Text = cAQTotalAdvanceMaxPoints.ToString();

            this.tvGrAllQuestionsTotalFactPoints.Text = gQTotalFactPoints.ToString();
            this.tvGrAdvancedQuestionsTotalFactPoints.Text = gQTotalAdvanceFactPoints.ToString();
            this.tvCaAllQuestionsTotalFactPoints.Text = cATotalFactPoints.ToString();
            this.tvCaAdvancedQuestionsTotalFactPoints.Text = cATotalAdvanceFactPoints.ToString();
            this.tvAllQuestionsTotalFactPoints.Text = aQTotalFactPoints.ToString();
            this.tvAllAdvancedQuestionsTotalFactPoints.Text = aQTotalAdvanceFactPoints.ToString();

            // When either side is zero, the label shows "0" without a percent sign. This also
            // keeps a zero maximum out of the division.
            if (aQTotalFactPoints != 0 && aQTotalMaxPoints != 0)
            {
                // The percentage is truncated by integer division. Example: 37 of 50 points gives
                // 3700 / 50 = 74%.
                long aQPercent = (aQTotalFactPoints * 100) / aQTotalMaxPoints;
                this.tvAllQuestionsSkillAssessment.Text = aQPercent.ToString() + "%";
            }
            else
            {
                this.tvAllQuestionsSkillAssessment.Text = "0";
            }

            if (aQTotalAdvanceFactPoints != 0 && aQTotalAdvanceMaxPoints != 0)
            {
                long aQAdvancePercent = (aQTotalAdvanceFactPoints * 100) / aQTotalAdvanceMaxPoints;
                this.tvAllAdvancedQuestionsSkillAssessment.Text = aQAdvancePercent.ToString() + "%";
            }
            else
            {
                this.tvAllAdvancedQuestionsSkillAssessment.Text = "0";
            }

            if (gQTotalFactPoints != 0 && gQTotalMaxPoints != 0)
            {
                long gQPercent = (gQTotalFactPoints * 100) / gQTotalMaxPoints;
                this.tvGrAllQuestionsSkillAssessment.Text = gQPercent.ToString() + "%";
            }
            else
            {
                this.tvGrAllQuestionsSkillAssessment.Text = "0";
            }

            if (gQTotalAdvanceFactPoints != 0 && gQTotalAdvanceMaxPoints != 0)
            {
                long gQAdvancePercent = (gQTotalAdvanceFactPoints * 100) / gQTotalAdvanceMaxPoints;
                this.tvGrAdvancedQuestionsSkillAssessment.Text = gQAdvancePercent.ToString() + "%";
            }
            else
            {
                this.tvGrAdvancedQuestionsSkillAssessment.Text = "0";
            }

            // The customer percentage compares averaged points against the maximum of a single
            // pass. Example: an average of 8 out of 10 gives 80%.
            if (cATotalFactPoints != 0 && cAQTotalMaxPoints != 0)
            {
                long cAPercent = (cATotalFactPoints * 100) / cAQTotalMaxPoints;
                this.tvCaAllQuestionsSkillAssessment.Text = cAPercent.ToString() + "%";
            }
            else
            {
                this.tvCaAllQuestionsSkillAssessment.Text = "0";
            }

            if (cATotalAdvanceFactPoints != 0 && cAQTotalAdvanceMaxPoints != 0)
            {
                long cAAdvancePercent = (cATotalAdvanceFactPoints * 100) / cAQTotalAdvanceMaxPoints;
                this.tvCaAdvancedQuestionsSkillAssessment.Text = cAAdvancePercent.ToString() + "%";
            }
            else
            {
                this.tvCaAdvancedQuestionsSkillAssessment.Text = "0";
            }
        }

        private void GenerateSurveys()
        {
            // These containers are looked up here rather than stored in fields, because rows are
            // only added to them in this method.
            LinearLayout llGeneralRequirementSurveyQuestions = this.FindViewById<LinearLayout>(Resource.Id.llGeneralRequirementSurveyQuestions);
            LinearLayout llCustomerActivitySurveyQuestions = this.FindViewById<LinearLayout>(Resource.Id.llCustomerActivitySurveyQuestions);

            // Collects the distinct question groups used by the questions, ordered by group id.
            // The first instance of each id is kept, and questions without a group are skipped
            // here.
            List<SUR.QuestionGroup> listGR = this.GeneralRequirementSurveyQuestions.Select(x => x.QuestionGroup).Where(y => y != null).GroupBy(z => z.IdQuestionGroup).OrderBy(g => g.Key).Select(g => g.First()).ToList();
            // Adds a catch-all group with an unset id. Questions whose IdQuestionGroup equals that
            // unset id are listed under it, and its header row is always added, even when no
            // question matches.
            listGR.Add(new SUR.QuestionGroup() { DsQuestionGroup = Global.Context.GetString(Resource.String.Survey_NullQuestionGroup) });

            // Without general requirement questions, none of the section is rendered and all its
            // headers and summary rows are hidden.
            if (this.GeneralRequirementSurveyQuestions.Any())
            {
                foreach (SUR.QuestionGroup questionGroup in listGR)
                {
                    View rowQuestionGroup = LayoutInflater.From(this).Inflate(Resource.Layout.CertificationResultQuestionGroupRow, null);
                    TextView questionGroupNameView = rowQuestionGroup.FindViewById<TextView>(Resource.Id.tvQuestionGroupName);
                    questionGroupNameView.Text = questionGroup.DsQuestionGroup;
                    llGeneralRequirementSurveyQuestions.AddView(rowQuestionGroup);

                    // Within a group, questions appear in MtDisplayOrder order.
                    var grQuestionList = this.GeneralRequirementSurveyQuestions.Where(x => x.IdQuestionGroup == questionGroup.IdQuestionGroup).OrderBy(y => y.MtDisplayOrder).ToList();

                    foreach (SUR.SurveyQuestion question in grQuestionList)
                    {
                        View rowSurveyQuestion = LayoutInflater.From(this).Inflate(Resource.Layout.CertificationResultSurveyQuestionRow, null);
                        TextView grQDescriptionView = rowSurveyQuestion.FindViewById<TextView>(Resource.Id.tvSurveyQuestion);
                        grQDescriptionView.Text = question.DsQuestion;

                        // Earned points for this question from the single general requirement
                        // result. Sum over long? skips nulls and returns 0 when nothing matches,
                        // so the casts to long below do not throw.
                        long? gQMaxPoints = this.GeneralRequirementResult.ResultDetails.Where(rd => rd.Valid.GetValueOrDefault() && rd.FlAnswer.HasValue && rd.FlAnswer.ToBoolean() && this.GeneralRequirementSurveyQuestions.Any(sq => sq.IdQuestion.Equals(rd.IdQuestion))).Where(qe => qe.IdQuestion == question.IdQuestion).Sum(su => su.MtScore);
                        // A question without MtScore counts as 0, as the totals above treat a
                        // missing score.
                        long maxScore = question.MtScore ?? 0;

                        long gQPercent;

                        // A question scored 0 or without a score shows 0%. Otherwise, for example,
                        // 3 earned of 4 gives 75%.
                        if (maxScore > 0)
                        {
                            gQPercent = (((long)gQMaxPoints) * 100) / maxScore;
                        }
                        else
                        {
                            gQPercent = 0;
                        }

                        TextView grQPointsView = rowSurveyQuestion.FindViewById<TextView>(Resource.Id.tvPointsNum);
                        TextView grQPercentView = rowSurveyQuestion.FindViewById<TextView>(Resource.Id.tvPercentNum);

                        grQPointsView.Text = ((long)gQMaxPoints).ToString();
                        grQPercentView.Text = gQPercent.ToString() + "%";

                        // Advanced questions are marked only by bold text on all three labels of
                        // their row.
                        if (question.FlAdvanced)
                        {
                            grQPointsView.SetTypeface(null, TypefaceStyle.Bold);
                            grQPercentView.SetTypeface(null, TypefaceStyle.Bold);
                            grQDescriptionView.SetTypeface(null, TypefaceStyle.Bold);
                        }

                        llGeneralRequirementSurveyQuestions.AddView(rowSurveyQuestion);

                        // Records the earned points and the percentage as displayed, tied to the
                        // activity date by id and by its unique key.
                        this.CalculatedPoints.Add(new CertificationPoint()
                        {
                            IdActivityDate = this.ActivityDate.IdActivityDate,
                            IdSurvey = this.GeneralRequirementResult.IdSurvey,
                            IdQuestion = question.IdQuestion,
                            MtPoint = gQMaxPoints,
                            MtPercent = gQPercent,
                            DsActivityDateUniqueKey = ActivityDate.DsUniqueKey
                        });
                    }
                }
            }
            else
            {
                // Hides both summary rows, the question list, the title and the section header, so
                // no empty section remains on screen.
                this.llGeneralRequirementsAllQuestions.Visibility = ViewStates.Gone;
                this.llGeneralRequirementsAdvancedQuestions.Visibility = ViewStates.Gone;

                llGeneralRequirementSurveyQuestions.Visibility = ViewStates.Gone;
                this.tvGeneralRequirementsTitle.Visibility = ViewStates.Gone;
                this.llCertificationGeneralRequirementsHeader.Visibility = ViewStates.Gone;
            }

            // The customer activity section has no empty check. Its catch-all group header is
            // shown even when the survey has no questions.
            List<SUR.QuestionGroup> listCA = this.CustomerActivitySurveyQuestions.Select(x => x.QuestionGroup).Where(y => y != null).GroupBy(z => z.IdQuestionGroup).OrderBy(g => g.Key).Select(g => g.First()).ToList();
            listCA.Add(new SUR.QuestionGroup() { DsQuestionGroup = Global.Context.GetString(Resource.String.Survey_NullQuestionGroup) });

            foreach (SUR.QuestionGroup questionGroup in listCA)
            {
                View rowQuestionGroup = LayoutInflater.From(this).Inflate(Resource.Layout.CertificationResultQuestionGroupRow, null);
                TextView questionGroupNameView = rowQuestionGroup.FindViewById<TextView>(Resource.Id.tvQuestionGroupName);
                questionGroupNameView.Text = questionGroup.DsQuestionGroup;
                llCustomerActivitySurveyQuestions.AddView(rowQuestionGroup);

                var caQuestionList = this.CustomerActivitySurveyQuestions.Where(x => x.IdQuestionGroup == questionGroup.IdQuestionGroup).OrderBy(y => y.MtDisplayOrder).ToList();

                foreach (SUR.SurveyQuestion question in caQuestionList)
                {
                    View rowSurveyQuestion = LayoutInflater.From(this).Inflate(Resource.Layout.CertificationResultSurveyQuestionRow, null);
                    TextView grQDescriptionView = rowSurveyQuestion.FindViewById<TextView>(Resource.Id.tvSurveyQuestion);
                    grQDescriptionView.Text = question.DsQuestion;

                    // Earned points for this question are summed across every customer result, not
                    // averaged.
                    long? gQMaxPoints = this.CustomerActivityResults.SelectMany(rd => rd.ResultDetails).Where(rd => rd.Valid.GetValueOrDefault() && rd.FlAnswer.HasValue && rd.FlAnswer.ToBoolean() && this.CustomerActivitySurveyQuestions.Any(sq => sq.IdQuestion.Equals(rd.IdQuestion))).Where(qe => qe.IdQuestion == question.IdQuestion).Sum(su => su.MtScore);

                    // The maximum also scales with the visit count, which keeps the percentage per
                    // visit. Example: score 5 over 4 visits gives a maximum of 20; 15 earned
                    // points give 75%. A question without MtScore counts as 0.
                    long maxScore = (question.MtScore ?? 0) * this.CustomerActivityResults.Count();
                    long gQPercent;

                    if (maxScore > 0)
                    {
                        gQPercent = (((long)gQMaxPoints) * 100) / maxScore;
                    }
                    else
                    {
                        gQPercent = 0;
                    }

                    // Scoring is all or nothing: at least 80% of the multiplied maximum awards the
                    // question's full score, and anything lower awards 0. Example: score 5, 4
                    // visits, 16 earned gives 80%, so 5 points are shown.
                    if (this.CustomerActivityResults.Count() > 0 && gQPercent >= 80)
                    {
                        gQMaxPoints = question.MtScore;
                    }
                    else
                    {
                        // With no customer results the percentage is already 0, so every question
                        // gets 0 points here.
                        gQMaxPoints = 0;
                    }

                    TextView grQPointsView = rowSurveyQuestion.FindViewById<TextView>(Resource.Id.tvPointsNum);
                    TextView grQPercentView = rowSurveyQuestion.FindViewById<TextView>(Resource.Id.tvPercentNum);

                    // The displayed points and the saved MtPoint are the awarded value from the
                    // threshold, not the raw sum of earned points.
                    grQPointsView.Text = ((long)gQMaxPoints).ToString();
                    grQPercentView.Text = gQPercent.ToString() + "%";

                    llCustomerActivitySurveyQuestions.AddView(rowSurveyQuestion);

                    if (question.FlAdvanced)
                    {
                        grQPointsView.SetTypeface(null, TypefaceStyle.Bold);
                        grQPercentView.SetTypeface(null, TypefaceStyle.Bold);
                        grQDescriptionView.SetTypeface(null, TypefaceStyle.Bold);
                    }

                    // IdSurvey is taken from the first customer result and is null when there are
                    // no results.
                    this.CalculatedPoints.Add(new CertificationPoint()
                    {
                        IdActivityDate = this.ActivityDate.IdActivityDate,
                        IdSurvey = this.CustomerActivityResults.FirstOrDefault()?.IdSurvey,
                        IdQuestion = question.IdQuestion,
                        MtPoint = gQMaxPoints,
                        MtPercent = gQPercent,
                        DsActivityDateUniqueKey = ActivityDate.DsUniqueKey
                    });
                }
            }
        }

        private void BtnFinish_Click(object sender, EventArgs e)
        {
            // Nothing is saved until the user confirms the dialog. Cancelling leaves the screen
            // open and the data unchanged.
            ControlUtils.ConfirmShow(this, GetString(Resource.String.CertificationResult_FinishQuestion), () =>
            {
                // Closes the day at the current local time and clears the sent flag, which marks
                // the date for sending again.
                ActivityDate.DtDayEnd = DateTime.Now;
                ActivityDate.VrFlSent = false;
                // The activity date is saved first. Points are saved only if that save succeeds,
                // so a failure stores no points.
                bool localResult = ActivityDate.Save();

                if (localResult)
                {
                    CalculatedPoints.ForEach(c => c.Save());

                    ControlUtils.ShowToast(this, Global.Context.GetString(Resource.String.CertificationResult_OperationCompleted));

                    // Clearing the ongoing date and returning Result.Ok lets the calling screen
                    // know that the certification has finished.
                    Global.OnGoingActivityDate = null;
                    SetResult(Result.Ok);
                    Finish();
                }
                else
                {
                    // On failure the screen stays open with CalculatedPoints unchanged, so the
                    // user can confirm again.
                    ControlUtils.NotificationShow(this, GetString(Resource.String.CertificationResult_NotificationTitle), GetString(Resource.String.CertificationResult_OperationFailed));
                }
            });
        }
    }
}
