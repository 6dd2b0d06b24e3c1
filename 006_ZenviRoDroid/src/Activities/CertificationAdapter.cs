/*
 * Turns a survey and its result into a flat RecyclerView list of group header rows and question
 * rows. Group and overall points are kept in step with one tri-state checkbox per question.
 * UpdateAdapter builds the rows, and OnCreateViewHolder and OnBindViewHolder pick a layout by
 * answer type; only Header and Check have real layouts. A checkbox change writes FlAnswer and
 * Valid into the question's ResultDetail, then the adapter rebinds that question's header, whose
 * points are recounted on bind, and raises PointChanged. ResultDetails gathers the details of all
 * rows so the caller can save them.
 */
namespace ZenviRo.Droid.Activities
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Android.Graphics;
    using Android.Support.V7.Widget;
    using Android.Views;
    using Android.Widget;
    using ZenviRo.Droid.ControlLibrary;
    using SUR;
    using static SUR.AnswerTypes;

    public class CertificationAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Set when the adapter is attached. Until then CalculatePointTotals fails on this null
        /// field inside its try, so no header refresh happens.
        /// </summary>
        private RecyclerView recyclerView;
        /// <summary>
        /// True only while a row is being bound. SetQuestion calls the point callback when it
        /// restores a saved answer, and this flag makes CalculatePointTotals skip NotifyItemChanged
        /// in that case; PointChanged is still raised.
        /// </summary>
        private bool onBind = false;
        private Survey survey;
        /// <summary>
        /// Resource format text that OnBindViewHolder fills with a header's points through With.
        /// </summary>
        private string pointString;

        /// <summary>
        /// Raised after every checkbox change, and after each bind that restores a saved answer.
        /// </summary>
        public event EventHandler PointChanged;
        void OnPointChanged()
            => PointChanged?.Invoke(this, EventArgs.Empty);

        /// <summary>
        /// Builds a new list on each call, flattened in row order from every non-header row. It
        /// relies on every such row being a SurveyQuestionItem.
        /// </summary>
        public List<ResultDetail> ResultDetails => this.items?.Where(x => x.AnswerType != AnswerTypes.Header).Select(y => (SurveyQuestionItem)y).SelectMany(p => p.ResultDetails).ToList() ?? new List<ResultDetail>();
        bool FlSurveyMandatory { get; set; }

        private List<SurveyQuestionBaseItem> items;

        public CertificationAdapter(Survey survey, Result result)
        {
            this.survey = survey;
            // The row list must exist before UpdateAdapter clears and fills it.
            this.items = new List<SurveyQuestionBaseItem>();
            this.pointString = Library.Global.Context.GetString(Resource.String.recycle_point);
            this.UpdateAdapter(survey, result, false);
        }

        public override void OnAttachedToRecyclerView(RecyclerView recyclerView)
        {
            base.OnAttachedToRecyclerView(recyclerView);
            this.recyclerView = recyclerView;
        }

        public override int ItemCount => items.Count;       

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var item = this.items[position];
            this.onBind = true;
            if (item.AnswerType == Header)
            {
                var viewHolder = (QuestionGroupViewHolder)holder;
                var questionGroup = item as SurveyQuestionGroupItem;
                var drawable = ControlUtils.CreateDrawable(viewHolder.ivQuestionGroupNumber.Context, ControlUtils.ShapeTypes.Circle, questionGroup.Order, Resource.Color.blue);
                viewHolder.ivQuestionGroupNumber.SetImageDrawable(drawable);
                viewHolder.tvQuestionGroup.Text = questionGroup.Title;
                // Group points are recounted on every bind from the group's valid details whose
                // FlAnswer is true. The trailing header has a null group id, and null equals null
                // for nullable longs, so that header sums the ungrouped questions. Example: ticked
                // answers worth 5 and 10, plus one false answer worth 20, give 15.
                questionGroup.Points = items.Where(x => x.AnswerType != AnswerTypes.Header)
                                            .Select(y => (SurveyQuestionItem)y)
                                            .Where(p => p.Question.IdQuestionGroup == questionGroup.IdQuestionGroup)
                                            .SelectMany(z => z.ResultDetails)
                                            .Where(t => t.Valid == true && t.FlAnswer.HasValue && t.FlAnswer.ToBoolean())
                                            .Sum(s => s.MtScore) ?? 0;
                viewHolder.tvQuestionGroupPoints.Text = this.pointString.With(questionGroup.Points);
            }
            else
            {
                
                // Only Check rows get a question holder from OnCreateViewHolder. Any other answer
                // type gets an empty holder, so this guard covers that case.
                var viewHolder = holder as QuestionItemViewHolder;
                var questionItem = item as SurveyQuestionItem;
                if (viewHolder != null) viewHolder.SetQuestion(questionItem);
            }
            this.onBind = false;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // viewType is the AnswerType value that GetItemViewType returned for the row.
            var type = (AnswerTypes)viewType;
            if (type == Header)
            {
                var questionGroupView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.recycle_certification_question_group_item, parent, false);
                return new QuestionGroupViewHolder(questionGroupView);
            }
            else if (type == Check)
            {
                var questionView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.recycle_certification_question_item, parent, false);
                // The callback gets the row's adapter position. It rebinds the header first, then
                // tells the activity.
                return new QuestionItemViewHolder(questionView, args =>
                {
                    this.CalculatePointTotals(args);
                    this.OnPointChanged();
                });
            }

            // Answer types other than Header and Check have no layout here, so they get an empty row.
            return new EmptyViewHolder(new View(parent.Context));
        }

        public override int GetItemViewType(int position) => (int)this.items[position].AnswerType;

        /// <summary>
        /// Called with the position of a question row. Each question's group has a header, because
        /// UpdateAdapter adds it before that group's questions, so First finds it. FindIndex
        /// matches by reference, since the item classes do not override Equals. Rebinding the
        /// header through NotifyItemChanged is skipped while the RecyclerView is computing layout,
        /// and any exception is ignored.
        /// </summary>
        private void CalculatePointTotals(int position) 
        {
            if (this.onBind) return;
            var question = this.items[position] as SurveyQuestionItem;

            var header = this.items.Where(x => x.AnswerType == Header)
                                   .Select(y => (SurveyQuestionGroupItem)y)
                                   .First(p => p.IdQuestionGroup == question.Question.IdQuestionGroup);

            var index = this.items.FindIndex(x => x.Equals(header));

            try
            {
                if (this.recyclerView.IsComputingLayout == false)
                {
                    this.NotifyItemChanged(index);
                }
            }
            catch
            {

            }
        }
        
        /// <summary>
        /// Groups come from the questions' own group objects, one per id (the first one met),
        /// ordered by id, with a null-id group appended to collect ungrouped questions. Headers are
        /// numbered from 1 in that order and are added only when their group has questions;
        /// questions inside a group follow MtDisplayOrder. Example: group ids 7 and 3 plus some
        /// ungrouped questions give header 1 for id 3, header 2 for id 7 and header 3 for the rest.
        /// </summary>
        public void UpdateAdapter(SUR.Survey survey, SUR.Result result, bool notifyDataSetChanged = true)
        {
            this.items.Clear();
            var questionGroups = survey.Questions.Select(x => x.QuestionGroup)
                                                 .Where(y => y != null)
                                                 .GroupBy(z => z.IdQuestionGroup)
                                                 .OrderBy(g => g.Key)
                                                 .Select(g => g.First())
                                                 .ToList();
            questionGroups.Add(new QuestionGroup { IdQuestionGroup = null, DsQuestionGroup = Library.Global.Context.GetString(Resource.String.recycle_without_group) });
            var order = 1;
            foreach (var questionGroup in questionGroups)
            {
                var header = new SurveyQuestionGroupItem { Order = order, Title = questionGroup.DsQuestionGroup, IdQuestionGroup = questionGroup.IdQuestionGroup, AnswerType = Header };
                order++;
                var questions = survey.Questions.Where(x => x.IdQuestionGroup == questionGroup.IdQuestionGroup).OrderBy(y => y.MtDisplayOrder).ToList();

                if (questions.Any()) this.items.Add(header);
                foreach (var question in questions)
                {
                    // Each row takes the result's details for its own question, so earlier answers
                    // come back. ToList gives each row a new list, separate from
                    // result.ResultDetails.
                    var resultDetail = new SurveyQuestionItem
                    {
                        Question = question,
                        ResultDetails = result.ResultDetails.Where(x => x.IdQuestion.Equals(question.IdQuestion)).ToList() ?? new List<SUR.ResultDetail>(),
                        AnswerType = question.AnswerType
                    };
                    this.items.Add(resultDetail);
                    if (resultDetail.ResultDetails.Any())
                    {
                        // The value set here is recounted in OnBindViewHolder before the header is
                        // shown.
                        header.Points = resultDetail.ResultDetails.Where(x => x.MtScore != null && x.Valid == true).Sum(y => y.MtScore) ?? 0;
                    }
                }
            }
            // The constructor passes false because the RecyclerView does not yet exist to be
            // notified. Calling this method again replaces the existing items.
            if (notifyDataSetChanged) this.NotifyDataSetChanged();
        }

        /// <summary>
        /// Holder for answer types that have no layout; it shows a bare View.
        /// </summary>
        private class EmptyViewHolder : RecyclerView.ViewHolder
        {
            public EmptyViewHolder(View itemView) : base(itemView)
            {
            }
        }

        /// <summary>
        /// Header row; its three views are looked up once, when the holder is created.
        /// </summary>
        public class QuestionGroupViewHolder : RecyclerView.ViewHolder
        {
            public ImageView ivQuestionGroupNumber { get; set; }
            public TextView tvQuestionGroup { get; set; }
            public TextView tvQuestionGroupPoints { get; set; }
            public QuestionGroupViewHolder(View itemView) : base(itemView)
            {
                this.ivQuestionGroupNumber = itemView.FindViewById<ImageView>(Resource.Id.ivQuestionGroupNumber);
                this.tvQuestionGroup = itemView.FindViewById<TextView>(Resource.Id.tvQuestionGroup);
                this.tvQuestionGroupPoints = itemView.FindViewById<TextView>(Resource.Id.tvQuestionGroupPoints);
            }
        }

        /// <summary>
        /// Row for a Check question. pointAction receives the row's adapter position after an
        /// answer is restored or changed.
        /// </summary>
        public class QuestionItemViewHolder : RecyclerView.ViewHolder
        {
            Action<int> pointAction;
            SurveyQuestionItem questionItem;
            public TextView tvQuestionItem { get; set; }
            public TriStateCheckBox cbState { get; set; }
            public QuestionItemViewHolder(View itemView, Action<int> pointAction = null) : base(itemView)
            {
                this.pointAction = pointAction;
                this.tvQuestionItem = itemView.FindViewById<TextView>(Resource.Id.tvQuestionItem);
                this.cbState = itemView.FindViewById<TriStateCheckBox>(Resource.Id.cbState);
            }

            /// <summary>
            /// The checkbox is reset to -1 on every bind because holders are reused; a saved
            /// FlAnswer then sets the state and the point callback runs. The handler is attached
            /// last and reads the questionItem field, so it acts on the question bound most
            /// recently.
            /// </summary>
            public void SetQuestion(SurveyQuestionItem questionItem)
            {
                this.questionItem = questionItem;
                this.tvQuestionItem.Text = questionItem.Question.DsQuestion;
                if (questionItem?.Question.FlAdvanced == true)
                {
                    this.tvQuestionItem.SetTypeface(null, TypefaceStyle.Bold);
                }
                else
                {
                    this.tvQuestionItem.SetTypeface(null, TypefaceStyle.Normal);
                }
                this.cbState.State = -1;
                
                if (questionItem.ResultDetails.Any())
                {
                    var state = questionItem.ResultDetails.First().FlAnswer;
                    if (state != null)
                    {
                        this.cbState.State = state.ToInt32();
                        this.pointAction?.Invoke(this.AdapterPosition);
                    }
                }
                
                this.cbState.StateChange += this.CheckBoxQuestion_StateChange;
            }            

            private void CheckBoxQuestion_StateChange(object sender, bool? e)
            {
                if (questionItem.ResultDetails.Any() == false)
                {
                    // The first tick creates the detail with the question's score. Clearing it
                    // later keeps the detail with FlAnswer null, not valid: no answer given.
                    questionItem.ResultDetails.Add(new ResultDetail
                    {                        
                        IdQuestion = questionItem.Question.IdQuestion,
                        DsUniqueKey = Guid.NewGuid().ToString(),
                        Valid = true,
                        IdSurvey = questionItem.Question.IdSurvey,
                        MtScore = questionItem.Question.MtScore,
                        IdProduct = questionItem.Question.SurveyProduct?.IdProduct
                    });
                }
                // e is the new checkbox state. True or false is stored as 1 or 0 and marks the
                // detail valid; null clears FlAnswer and marks it invalid, so Check treats the
                // question as unanswered.
                var resultDetail = questionItem.ResultDetails.First();
                if(e != null)
                {
                    resultDetail.FlAnswer =  Convert.ToByte(e);
                }
                else
                {                    
                    resultDetail.FlAnswer = null;
                }
                resultDetail.Valid = e != null;
                this.pointAction?.Invoke(this.AdapterPosition);
            }
        }
    }    
}
