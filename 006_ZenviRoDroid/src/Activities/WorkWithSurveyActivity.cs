/*
 * Shows a survey as a checklist of questions for an activity date, grouped under question-group
 * headers. It loads the existing answers for a customer or user, lets the user change them with
 * tri-state checkboxes, and saves the result. OnCreate sets the layout, wires the controls and
 * then calls StartUp, which reads the intent extras, loads the activity, survey and Result, and
 * builds WorkWithSurveyAdapter. The adapter's view holders write answers into ResultDetail
 * objects, and SurveySave copies those details back into Result, checks mandatory questions and
 * calls SurveyManager. After a save, and on back or home while Global.Visit is set,
 * FinalizeVisitActivity is opened, and its Ok result closes this screen with the customer id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;
using SURLibrary = SUR;
using TSMLibrary = TSM;

namespace ZenviRo.Droid.Activities
{
    [Activity(Label = "@string/WorkWithSurveyActivity_ActivityTitle", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, WindowSoftInputMode = SoftInput.StateAlwaysHidden)]
    public partial class WorkWithSurveyActivity : BaseActivity
    {
        #region Controls

        private RecyclerView rcvWorkWithSurvey;
        private Button btnSave;

        #endregion

        #region Propriedades

        #region Inputs

        /// <summary>
        /// Each id is read in StartUp with a default of -1, so after StartUp a missing extra shows
        /// up as -1 rather than null.
        /// </summary>
        private long? IdActivity { get; set; }
        private long? IdActivityDate { get; set; }
        private long? IdSurvey { get; set; }
        private long? IdCustomer { get; set; }
        private long? IdVisit { get; set; }

        #endregion

        /// <summary>
        /// Set from GlobalEvents.GetNextRequestCode when the instance is created. It tags every
        /// FinalizeVisitActivity launch so that OnActivityResult can recognise the reply.
        /// </summary>
        public int CustomerVisitFinishRequestCode = GlobalEvents.GetNextRequestCode();

        private WorkWithSurveyAdapter WorkWithSurveyAdapter { get; set; }
        private SURLibrary.Survey SurveyWorkWith { get; set; }
        private SURLibrary.Result Result { get; set; }
        private TSMLibrary.Activity Activity { get; set; }
        /// <summary>
        /// Evaluated on every access, and Enumerable.First throws if the activity has no members,
        /// so StartUp and SurveySave depend on at least one member existing.
        /// </summary>
        private TSMLibrary.ActivityMember ActivityMember => Activity.ActivityMembers.First();        
        /// <summary>
        /// Looks up the date whose id matches the IdActivityDate extra. First throws if none
        /// matches, so the caller must pass a date that belongs to the activity.
        /// </summary>
        private TSMLibrary.ActivityDate ActivityDate => Activity.ActivityDates.First(ad => ad.IdActivityDate.Equals(IdActivityDate));

        #endregion

        #region Inputs

        /// <summary>
        /// Extra keys callers use to pass the inputs. IdCustomerLong is also the key under which
        /// the customer id is returned in the Ok result.
        /// </summary>
        public const string IdActivityLong = "IdActivityLong";
        public const string IdActivityDateLong = "IdActivityDateLong";
        public const string IdSurveyLong = "IdSurveyLong";
        public const string IdCustomerLong = "IdCustomerLong";
        public const string IdVisitLong = "IdVisitLong";

        #endregion

        /// <summary>
        /// The layout must be set before SetControlsAndEvents looks up views, and StartUp needs the
        /// RecyclerView from that step to attach the adapter.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_work_with_survey);

            SetControlsAndEvents();
            StartUp();

        }

        /// <summary>
        /// While a visit is open, back does not close the screen. It launches
        /// FinalizeVisitActivity, and this activity only finishes when that one returns Ok.
        /// </summary>
        public override void OnBackPressed()
        {
            if(Global.Visit != null)
            {
                StartActivityForResult(new Intent(this, typeof(FinalizeVisitActivity)), CustomerVisitFinishRequestCode);
            }
            else
            {
                base.OnBackPressed();
            }
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.toolbar_default, menu);

            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// The add-task option forwards the customer only when one was supplied (not -1). The ?? 0
        /// covers a null id before StartUp. Home behaves like back: with a visit open it launches
        /// FinalizeVisitActivity and returns true to consume the event. Otherwise it falls through
        /// to the base handling.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.optionsMenuAddNewTask:
                    var addNewTastIntent = new Intent(this, typeof(AddNewTaskActivity));

                    if (IdCustomer != -1)
                    {
                        addNewTastIntent.PutExtra(AddNewTaskActivity.IdCustomerLong, IdCustomer ?? 0);
                    }

                    StartActivity(addNewTastIntent);
                    break;
                case Android.Resource.Id.Home:
                    if (Global.Visit != null)
                    {
                        StartActivityForResult(new Intent(this, typeof(FinalizeVisitActivity)), CustomerVisitFinishRequestCode);
                        return true;
                    }
                    else
                    {
                        break;
                    }
            }

            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Only an Ok reply to this instance's request code counts; other results leave the screen
        /// open. The customer id is passed up to the caller before finishing.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Android.App.Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            if (resultCode.Equals(Android.App.Result.Ok) && requestCode.Equals(CustomerVisitFinishRequestCode))
            {
                SetResult(Android.App.Result.Ok, new Intent().PutExtra(IdCustomerLong, IdCustomer ?? 0));
                Finish();
            }
        }

        #region Overridable BaseActivity methods

        public override int? ToolbarBackgroundColorResourceId { get; } = Resource.Color.toolbar_survey_question_background_color;
        public override int? ToolbarSubTitleTextAppearanceResourceId { get; } = Resource.Style.ToolbarSubTitle_PrimaryColor;

        #endregion

        #region Events

        /// <summary>
        /// The save button always calls Save with onGoing false, so the button path runs the
        /// mandatory-question check.
        /// </summary>
        private void SetControlsAndEvents()
        {
            rcvWorkWithSurvey = FindViewById<RecyclerView>(Resource.Id.rcvWorkWithSurvey);
            rcvWorkWithSurvey.SetLayoutManager(new LinearLayoutManager(this) { Orientation = LinearLayoutManager.Vertical });

            btnSave = FindViewById<Button>(Resource.Id.btnSave);
            btnSave.Click += BtnSave_Click;
        }

        #endregion

        /// <summary>
        /// Either branch needs ActivityDate, so the date id must match the loaded activity. For
        /// example, a customer extra of 42 takes the customer lookup, while a missing extra (-1)
        /// takes the lookup by the first member's user. The customer branch passes the IdSurvey
        /// extra, and the user branch passes the loaded survey's IdSurvey.
        /// </summary>
        private void StartUp()
        {
            IdActivity = Intent.GetLongExtra(IdActivityLong, -1);
            IdActivityDate = Intent.GetLongExtra(IdActivityDateLong, -1);
            IdSurvey = Intent.GetLongExtra(IdSurveyLong, -1);
            IdCustomer = Intent.GetLongExtra(IdCustomerLong, -1);
            IdVisit = Intent.GetLongExtra(IdVisitLong, -1);

            Activity = TSMLibrary.Activity.GetInstance(IdActivity);
            SurveyWorkWith = SURLibrary.Survey.GetInstance(IdSurvey);

            SetSubtitle(ActivityMember.User.DsUserDescription);

            if (IdCustomer > -1)
            {
                Result = SURLibrary.Result.RetrieveResultByCustomerAndActivity(IdCustomer,
                    IdActivityDate, IdSurvey, ActivityDate.DtActivity);
            }
            else
            {
                Result = SURLibrary
                    .Result
                    .RetrieveResultByUserAndActivity(ActivityMember.IdUser,
                            IdActivityDate, SurveyWorkWith.IdSurvey, ActivityDate.DtActivity);
            }
            
            // The adapter copies the result's details into per-question lists at construction, so
            // Result must be loaded first.
            WorkWithSurveyAdapter = new WorkWithSurveyAdapter(SurveyWorkWith, Result);
            rcvWorkWithSurvey.SetAdapter(WorkWithSurveyAdapter);
        }

        /// <summary>
        /// A Result without IdResult has never been stored. Its identity fields are stamped once
        /// here with a new GUID, the local time and the screen's ids, and it is marked as not yet
        /// sent. Later saves keep those fields and only update the ongoing flag and the details.
        /// </summary>
        private void SurveySave(bool onGoing)
        {
            if (Result.IdResult == null)
            {
                Result.DsUniqueKey = Guid.NewGuid().ToString();
                Result.DtAnswer = DateTime.Now;
                Result.IdCustomer = IdCustomer;
                Result.IdSurvey = SurveyWorkWith.IdSurvey;
                Result.IdUser = ActivityMember.IdUser;
                Result.IdVisit = IdVisit;
                Result.IdTsmActivity = IdActivity;
                Result.IdTsmActivityDate = IdActivityDate;
                Result.DsActivityUniqueKey = TSMLibrary.Activity.GetInstance(IdActivity).DsUniqueKey;
                Result.DsActivityDateUniqueKey = new TSMLibrary.ActivityDate(IdActivityDate).DsUniqueKey;
                Result.VrFlSent = false;
            }

            Result.VrFlOngoing = onGoing;

            // The adapter's per-question lists were built with ToList, so clearing
            // Result.ResultDetails does not empty them. The detail objects themselves are shared,
            // so answers set in the view holders appear here.
            Result.ResultDetails.Clear();
            Result.ResultDetails.AddRange(WorkWithSurveyAdapter.ResultDetails);

            bool ok = false;

            // A final save must pass Check first. Check shows its own message, so a failure just
            // returns without saving. An ongoing save skips validation.
            if (!onGoing)
            {
                if (Check())
                {
                    ok = SURLibrary.SurveyManager.SurveySave(Result);
                }
                else
                {
                    return;
                }
            }
            else
            {
                ok = SURLibrary.SurveyManager.SurveySave(Result);
            }

            // On failure the result's error strings are joined into one notification. On success a
            // visit id other than -1 sends the user to FinalizeVisitActivity, which closes this
            // screen through OnActivityResult. Without a visit id the screen finishes directly
            // with Ok.
            if (!ok)
            {
                ControlUtils.NotificationShow(this, string.Join(", ", Result.Errors), ZenviRo.Droid.Library.Resource.String.AppDefaultFailMessage);
            }
            else
            {
                ControlUtils.ShowToast(this, onGoing ? ZenviRo.Droid.Library.Resource.String.WorkWithSurveyActivity_SurveySavedSuccessfullyOngoingMessage : ZenviRo.Droid.Library.Resource.String.WorkWithSurveyActivity_SurveySavedSuccessfullyMessage, ToastLength.Long);

                if (IdVisit != -1)
                {
                    StartActivityForResult(new Intent(this, typeof(FinalizeVisitActivity)), CustomerVisitFinishRequestCode);
                }
                else
                {
                    SetResult(Android.App.Result.Ok, new Intent().PutExtra(IdCustomerLong, IdCustomer ?? 0));
                    Finish();
                }
            }
        }

        /// <summary>
        /// A question is required when the survey or the question is flagged mandatory. It counts
        /// as answered only if Result.ResultDetails holds a Valid detail for its id, and for
        /// product-related questions also for its product. Every missing question is collected and
        /// shown in one notification, one per line, and false is returned. For example, an
        /// unanswered product question "Shelf" for product "Soap" is listed as "Shelf - Soap".
        /// </summary>
        private bool Check()
        {
            var check = true;
            var listCheck = new List<string>();

            foreach (var question in SurveyWorkWith.Questions)
            {
                if (SurveyWorkWith.FlMandatory || question.FlMandatory)
                {
                    bool needToAdd = false;

                    if (question.FlProductRelated)
                    {
                        needToAdd = Result.ResultDetails.Any(x =>
                        x.Valid == true &&
                        x.IdQuestion.Equals(question.IdQuestion) &&
                        x.IdProduct.Equals(question.SurveyProduct?.IdProduct));
                    }
                    else
                    {
                        needToAdd = Result.ResultDetails.Any(x => x.Valid == true && x.IdQuestion.Equals(question.IdQuestion));
                    }

                    if (!needToAdd)
                    {
                        listCheck.Add(string.Format(Resources.GetString(ZenviRo.Droid.Library.Resource.String.WorkWithSurveyActivity_MandatoryQuestionMessage),
                            question.FlProductRelated ? $"{ question.DsQuestion } - { question.SurveyProduct?.DsProduct }" : question.DsQuestion));
                        check = false;
                    }
                }
            }

            if (!check)
            {
                ControlUtils.NotificationShow(this, string.Join("\n", listCheck), ZenviRo.Droid.Library.Resource.String.AppDefaultFailMessage);
            }

            return check;
        }

        /// <summary>
        /// SurveySave runs only when the user accepts the confirmation. The message differs for
        /// ongoing and final saves.
        /// </summary>
        private void Save(bool onGoing = false)
        {           
            ControlUtils.ConfirmShow(this, onGoing ? ZenviRo.Droid.Library.Resource.String.WorkWithSurveyActivity_ConfirmationSaveSurveyOngoingMessage : ZenviRo.Droid.Library.Resource.String.WorkWithSurveyActivity_ConfirmationSaveSurveyFinishedMessage, () => SurveySave(onGoing));
        }

        #region Events

        private void BtnSave_Click(object sender, EventArgs e)
        {
            Save();
        }     

        #endregion
    }

    /// <summary>
    /// Flattens the survey into a single item list: a header item for each non-empty question
    /// group, followed by that group's questions ordered by MtDisplayOrder. Each item's AnswerType
    /// doubles as its RecyclerView view type.
    /// </summary>
    public class WorkWithSurveyAdapter : RecyclerView.Adapter
    {

        #region Fields

        private RecyclerView recyclerView;
        /// <summary>
        /// True only while OnBindViewHolder is running.
        /// </summary>
        private bool onBind;

        private SURLibrary.Survey survey;
        private string pointString; 

        /// <summary>
        /// Holds SurveyQuestionGroupItem headers and SurveyQuestionItem questions. Every item whose
        /// type is not Group is treated as a SurveyQuestionItem.
        /// </summary>
        private List<SurveyQuestionBaseItem> items;

        #endregion

        #region Properties

        /// <summary>
        /// Builds a new list on each call from the details of every question item, skipping
        /// headers. A null item list gives an empty list.
        /// </summary>
        public List<SURLibrary.ResultDetail> ResultDetails => items?.Where(x => x.AnswerType != SURLibrary.AnswerTypes.Group).Select(y => (SurveyQuestionItem)y).SelectMany(p => p.ResultDetails)?.ToList() ?? new List<SURLibrary.ResultDetail>();

        private bool FlSurveyMandatory { get; set; }

        #endregion

        #region Contructor/Destructor

        /// <summary>
        /// The item list is filled without notifying, because the adapter is not yet attached to a
        /// view.
        /// </summary>
        public WorkWithSurveyAdapter(SURLibrary.Survey survey, SURLibrary.Result result)
        {
            this.survey = survey;

            items = new List<SurveyQuestionBaseItem>();

            pointString = Library.Global.Context.GetString(ZenviRo.Droid.Library.Resource.String.WorkWithSurveyActivity_PointsShortName);

            UpdateAdapter(survey, result, false);
        }

        #endregion

        #region Overriden adapter methods

        public override void OnAttachedToRecyclerView(RecyclerView recyclerView)
        {
            base.OnAttachedToRecyclerView(recyclerView);
            this.recyclerView = recyclerView;
        }

        public override int ItemCount => items.Count;

        /// <summary>
        /// Headers get a circle drawable showing their order number, and their points text is
        /// hidden. Question rows are handed to the view holder, which reads and writes the item's
        /// details.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var itemBase = items[position];

            onBind = true;

            if (itemBase.AnswerType == SURLibrary.AnswerTypes.Group)
            {
                var vh = holder as QuestionGroupViewHolder;
                var item = itemBase as SurveyQuestionGroupItem;

                var numberDrawable = ControlUtils.CreateDrawable(vh.ivQuestionGroupNumber.Context, ControlUtils.ShapeTypes.Circle, item.Order, Resource.Color.toolbar_survey_question_background_color);

                vh.ivQuestionGroupNumber.SetImageDrawable(numberDrawable);
                vh.tvQuestionGroup.Text = item.Title;

                vh.tvQuestionGroupPoints.Visibility = ViewStates.Gone;
            }
            else
            {
                var vh = holder as QuestionItemViewHolder;
                var item = itemBase as SurveyQuestionItem;

                vh.SetQuestion(item);
            }

            onBind = false;
        }

        /// <summary>
        /// Layouts exist only for Group and MultipleOptionsQuestion, and any other answer type gets
        /// null. The point callback passed to question holders has an empty body, so invoking it
        /// does nothing.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var type = (SURLibrary.AnswerTypes)viewType;

            if (type == SURLibrary.AnswerTypes.Group)
            {
                return new QuestionGroupViewHolder(LayoutInflater
                    .From(parent.Context)
                    .Inflate(Resource.Layout.activity_work_with_survey_item_question_group, parent, false));
            }
            else if (type == SURLibrary.AnswerTypes.MultipleOptionsQuestion)
            {
                return new QuestionItemViewHolder(LayoutInflater
                    .From(parent.Context)
                    .Inflate(Resource.Layout.activity_work_with_survey_item_question_multiple, parent, false), (args) =>
                    {
                    });
            }

            return null;
        }

        public override int GetItemViewType(int position)
        {
            return (int)items[position].AnswerType;
        }

        #endregion

        /// <summary>
        /// Distinct groups are taken from the questions, one per IdQuestionGroup, in ascending id
        /// order. A default group with a null id is added last to catch ungrouped questions. For
        /// example, questions in groups 3 and 7 plus some ungrouped ones give orders 1, 2 and 3.
        /// When no question has a group, onlyDefaultGroup hides all headers. New items are added to
        /// the current list.
        /// </summary>
        public void UpdateAdapter(SURLibrary.Survey survey, SURLibrary.Result result, bool notifyDataSetChanged = true)
        {
            var groups = survey.Questions
                .Select(x => x.QuestionGroup)
                .Where(y => y != null)
                .GroupBy(z => z.IdQuestionGroup)
                .OrderBy(g => g.Key)
                .Select(g => g.First())
                .ToList();

            groups.Add(new SURLibrary.QuestionGroup()
            {
                IdQuestionGroup = null,
                DsQuestionGroup = Library.Global.Context.GetString(ZenviRo.Droid.Library.Resource.String.AppNoQuestionGroup)
            });

            var onlyDefaultGroup = groups.Count == 1 && groups.First().IdQuestionGroup == null;
            var order = 1;

            foreach (var questionGroup in groups)
            {
                var questionGroupItem = new SurveyQuestionGroupItem()
                {
                    Order = order,
                    Title = questionGroup.DsQuestionGroup,
                    IdQuestionGroup = questionGroup.IdQuestionGroup,
                    AnswerType = SURLibrary.AnswerTypes.Group
                };

                order++;

                var questions =
                    survey
                    .Questions
                    .Where(x => x.IdQuestionGroup == questionGroup.IdQuestionGroup)
                    .OrderBy(y => y.MtDisplayOrder)
                    .ToList();

                // A header is added only for a group that has questions, and only when real groups
                // exist.
                if(!onlyDefaultGroup && questions.Any())
                {
                    items.Add(questionGroupItem);
                }

                foreach (var question in questions)
                {
                    var questionItem = new SurveyQuestionItem()
                    {
                        Question = question,
                        ResultDetails = InitializeResultDetailsForQuestion(question, result),
                        AnswerType = question.AnswerType
                    };

                    items.Add(questionItem);

                    if (questionItem.ResultDetails.Any())
                    {
                        // Points is assigned, not added to, from this question's valid scored
                        // details, with null scores skipped and a null sum treated as 0. The value
                        // left is that of the last question in the group that has details.
                        questionGroupItem.Points = questionItem.ResultDetails.Where(x => x.MtScore != null && x.Valid == true).Sum(y => y.MtScore) ?? 0;
                    }
                }
            }

            if (notifyDataSetChanged)
                NotifyDataSetChanged();
        }

        /// <summary>
        /// Returns a new list holding the same ResultDetail objects as the result. Edits to a
        /// detail are therefore visible in both, but details added to this list are not added to
        /// the result.
        /// </summary>
        private List<SURLibrary.ResultDetail> InitializeResultDetailsForQuestion(SURLibrary.SurveyQuestion question, SURLibrary.Result result)
        {
            return result.ResultDetails.Where(x => x.IdQuestion.Equals(question.IdQuestion)).ToList() ?? new List<SURLibrary.ResultDetail>();
        }

        /// <summary>
        /// Creates a blank detail for a question answered for the first time. It has a fresh GUID,
        /// is marked Valid, has no answer yet, and copies the question's score, survey and product.
        /// </summary>
        private static SURLibrary.ResultDetail CreateSurveyResultFromQuestion(SURLibrary.SurveyQuestion question)
        {
            return new SURLibrary.ResultDetail()
            {
                IdQuestion = question.IdQuestion,
                DsUniqueKey = Guid.NewGuid().ToString(),
                Valid = true,
                IdSurvey = question.IdSurvey,
                MtScore = question.MtScore,
                FlAnswer = default(byte?),
                IdProduct = question.SurveyProduct?.IdProduct
            };
        }

        /// <summary>
        /// Holds the views of a group header row, which OnBindViewHolder fills in.
        /// </summary>
        public class QuestionGroupViewHolder : RecyclerView.ViewHolder
        {
            #region Properties

            public ImageView ivQuestionGroupNumber { get; set; }
            public TextView tvQuestionGroup { get; set; }
            public TextView tvQuestionGroupPoints { get; set; }

            #endregion
            public QuestionGroupViewHolder(View itemView) : base(itemView)
            {
                ivQuestionGroupNumber = itemView.FindViewById<ImageView>(Resource.Id.ivQuestionGroupNumber);
                tvQuestionGroup = itemView.FindViewById<TextView>(Resource.Id.tvQuestionGroup);
                tvQuestionGroupPoints = itemView.FindViewById<TextView>(Resource.Id.tvQuestionGroupPoints);
            }
        }

        /// <summary>
        /// Binds one question to a TriStateCheckBox and writes each state change back into the
        /// question item's first ResultDetail.
        /// </summary>
        public class QuestionItemViewHolder : RecyclerView.ViewHolder
        {
            #region Variables

            private Action<int> pointAction;
            private SurveyQuestionItem questionItem;

            #endregion

            #region Properties

            public TextView tvQuestionItem { get; set; }
            public TriStateCheckBox cbState { get; set; }

            #endregion

            public QuestionItemViewHolder(View itemView, Action<int> pointAction = null) : base(itemView)
            {
                this.pointAction = pointAction;

                tvQuestionItem = itemView.FindViewById<TextView>(Resource.Id.tvQuestionItem);
                cbState = itemView.FindViewById<TriStateCheckBox>(Resource.Id.cbState);
            }

            /// <summary>
            /// The state is reset to -1 before the new item is shown, so a recycled row does not
            /// keep the previous question's answer unless the item has one.
            /// </summary>
            public void SetQuestion(SurveyQuestionItem questionItem)
            {
                cbState.State = -1;
                this.questionItem = questionItem;


                tvQuestionItem.Text = questionItem.Question.DsQuestion;

                if (questionItem.Question.FlAdvanced)
                    tvQuestionItem.SetTypeface(null, TypefaceStyle.Bold);

                // Only the first detail's stored answer is shown, converted to a checkbox state
                // with ToInt32. An item without details, or with a null answer, stays at -1.
                if (questionItem.ResultDetails.Any())
                    if (questionItem.ResultDetails.First().FlAnswer is var answer && answer != null)
                    {
                        cbState.State = answer.ToInt32();
                        pointAction?.Invoke(AdapterPosition);
                    }

                cbState.StateChange += CheckBoxQuestion_StateChange;
            }

            /// <summary>
            /// A detail is created on the first change if the question has none. A true or false
            /// state is stored as byte 1 or 0 and marked Valid. A null state clears the answer and
            /// sets Valid false, so Check treats the question as unanswered.
            /// </summary>
            private void CheckBoxQuestion_StateChange(object sender, bool? e)
            {
                if (!questionItem.ResultDetails.Any())
                {
                    questionItem.ResultDetails.Add(CreateSurveyResultFromQuestion(questionItem.Question));
                }

                var result = questionItem.ResultDetails.First();

                if (e != null)
                {
                    result.FlAnswer = Convert.ToByte(e);
                    result.Valid = true;
                }
                else
                {
                    result.FlAnswer = default(byte?);
                    result.Valid = false;
                }

                pointAction?.Invoke(AdapterPosition);
            }
        }
    }
}
