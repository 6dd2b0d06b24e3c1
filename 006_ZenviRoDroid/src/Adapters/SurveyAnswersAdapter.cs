/*
 * Turns surveys and their stored results into one flat RecyclerView list for reviewing answers:
 * each survey that has a result gets a header row, followed by its question rows ordered by group
 * and display order. Each row's AnswerType doubles as its view type, so OnCreateViewHolder picks
 * the matching SurveyAdapter holder, and binding fills the question, its product and one line per
 * previous answer. Header rows show the summed scores of valid result details in their group.
 * Holders call CalculatePointTotals when an answer changes, which redraws the matching header; the
 * onBind flag blocks this while a row is being bound.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System.Text;
using ZenviRo.Droid.ControlLibrary;
using Android.Content.Res;
using SUR;
using static ZenviRo.Droid.Library.Global;
using ZenviRo.Droid.Library;

namespace ZenviRo.Droid.Adapters
{
    /// <summary>
    /// Survey answers adapter
    /// </summary>
    public class SurveyAnswersAdapter : RecyclerView.Adapter
    {
        private RecyclerView recyclerView;
        /// <summary>
        /// True only during OnBindViewHolder, so answer callbacks fired while a holder is filled in
        /// do not trigger NotifyItemChanged inside a bind.
        /// </summary>
        private bool onBind;

        private string pointString;
        private string targetString;

        /// <summary>
        /// Recomputed on each read by flattening the ResultDetails of every question row, so edits
        /// made through the holders show up here; an empty list comes back when items is null.
        /// </summary>
        public List<ResultDetail> ResultDetails { get => items?.Where(x => x.AnswerType != AnswerTypes.Header).Select(y => (SurveyQuestionItem)y).SelectMany(p => p.ResultDetails).ToList() ?? new List<ResultDetail>(); }

        /// <summary>
        /// Overwritten by each survey that has a result, so the last such survey's flag is the one
        /// passed to every question row.
        /// </summary>
        bool FlSurveyMandatory { get; set; }
        /// <summary>
        /// UpdateAdapter only appends to this list and never clears it, so each call adds rows
        /// after the existing ones.
        /// </summary>
        private List<SurveyQuestionBaseItem> items = new List<SurveyQuestionBaseItem>();

        /// <summary>
        /// Builds the rows without notifying, since no RecyclerView is attached yet.
        /// </summary>
        public SurveyAnswersAdapter(List<Survey> surveys, List<Result> results) : base()
        {
            pointString = Context.GetString(Resource.String.common_items_points);
            targetString = Context.GetString(Resource.String.common_items_target);
            // Map SUR.Survey objects to groups in our adapter.
            UpdateAdapter(surveys, results, false);
        }

        public override void OnAttachedToRecyclerView(RecyclerView recyclerView)
        {
            base.OnAttachedToRecyclerView(recyclerView);
            // Kept so CalculatePointTotals can check IsComputingLayout before notifying.
            this.recyclerView = recyclerView;
        }

        public override int ItemCount => items.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            SurveyQuestionBaseItem item = items[position];
            onBind = true;

            switch (item.AnswerType)
            {
                case AnswerTypes.Header:
                    // Determine the number of points for each section
                    var headerHolder = holder as SurveyAdapter.QuestionGroupHeaderViewHolder;
                    var headerItem = item as SurveyQuestionGroupItem;
                    headerHolder.TextViewQuestionGroup.Text = headerItem.Title;
                    // Sums MtScore of valid details from questions whose group id equals the
                    // header's; for example scores 2 and 3 marked valid plus an invalid 5 give 5
                    // points.
                    headerItem.Points = items.Where(x => x.AnswerType != AnswerTypes.Header)
                                           .Select(y => (SurveyQuestionItem)y)
                                           .Where(p => p.Question.IdQuestionGroup == headerItem.IdQuestionGroup)
                                           .SelectMany(z => z.ResultDetails)
                                           .Where(t => t.Valid.GetValueOrDefault())
                                           .Sum(s => s.MtScore) ?? 0;
                    break;
                default:
                    var questionItemHolder = holder as SurveyAdapter.IQuestionItemViewHolder;
                    var questionItem = item as SurveyQuestionItem;
                    // Every question row receives the same FlSurveyMandatory value.
                    questionItemHolder.SetQuestion(questionItem,FlSurveyMandatory);

                    // Show all previous answers in dropdown
                    questionItemHolder.TextViewQuestionCRAnswer.Visibility = ViewStates.Visible;
                    // The product line is set or hidden on every bind so a recycled holder never
                    // keeps another question's product.
                    if (questionItem.Question.SurveyProduct != null)
                    {
                        questionItemHolder.TextViewQuestionProduct.Text = questionItem.Question.SurveyProduct.DsProduct;
                        questionItemHolder.TextViewQuestionProduct.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        questionItemHolder.TextViewQuestionProduct.Visibility = ViewStates.Gone;
                    }
                    break;
            }

            if (item.AnswerType != AnswerTypes.Header)
            {
                var question = item as SurveyQuestionItem;
                string answer = "";

                // Each previous answer becomes one text line pairing its DsUser with the answer
                // formatted for the question's type.
                var previousAnswers = question.Question.AuditSurveyPreviousAnswers;
                var viewHolder = holder as SurveyAdapter.IQuestionItemViewHolder;
                if (previousAnswers.Any())
                {
                    var sb = new StringBuilder();
                    foreach (var x in previousAnswers)
                    {
                        switch (item.AnswerType)
                        {
                            case AnswerTypes.Check:
                                // Check answers use the flag's ToString, and dates below use the
                                // short date form of the current culture.
                                answer = x?.FlAnswer?.ToString();
                                break;

                            case AnswerTypes.SingleSelect:
                                answer = x?.SurveyAnswer?.DsAnswer;
                                break;

                            case AnswerTypes.PhotoCount:
                            case AnswerTypes.Numeric:
                                answer = x?.MtAnswer?.ToString();
                                break;

                            case AnswerTypes.FreeText:
                                answer = x?.DsAnswer;
                                break;

                            case AnswerTypes.Date:
                                answer = x?.DtAnswer?.ToShortDateString();
                                break;

                            case AnswerTypes.Photo:
                                (holder as SurveyAdapter.IQuestionItemViewHolder).TextViewQuestionCRAnswer.Visibility = ViewStates.Gone;
                                break;
                            case AnswerTypes.MultiSelect:
                                string answerSeparator = ", ";
                                // Joins the DsAnswer of every previous answer with ", ", so each
                                // user's line shows the combined list.
                                answer = string.Join(answerSeparator, previousAnswers.Select(p => p.SurveyAnswer).Select(y => y.DsAnswer).ToList());
                                break;
                        }

                        sb.AppendLine("{0} : {1}".With(x.DsUser, answer));
                    }

                    viewHolder.TextViewQuestionCRAnswer.Text = sb.ToString();
                }
                else
                {
                    // Cleared and hidden so a recycled holder does not keep text from a question
                    // that had previous answers.
                    viewHolder.TextViewQuestionCRAnswer.Text = "";
                    viewHolder.TextViewQuestionCRAnswer.Visibility = ViewStates.Gone;
                }
            }
            onBind = false;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // The viewType value comes from GetItemViewType, so it is always an AnswerTypes value
            // cast to int.
            AnswerTypes type = (AnswerTypes)viewType;
            switch (type)
            {
                case AnswerTypes.Header:
                    var headerView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.view_header_audit_survey, parent, false);
                    return new SurveyAdapter.QuestionGroupHeaderViewHolder(headerView);

                case AnswerTypes.SingleSelect:
                    var singleSelectView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.view_single_select, parent, false);
                    // Each holder gets CalculatePointTotals as its change callback so header
                    // totals follow edits.
                    return new SurveyAdapter.SingleSelectViewHolder(singleSelectView, (args) => CalculatePointTotals(args), true);

                case AnswerTypes.MultiSelect:
                    var multiSelectView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.view_multi_select, parent,false);
                    return new SurveyAdapter.MultiSelectViewHolder(multiSelectView, (args) => CalculatePointTotals(args), true);

                case AnswerTypes.Numeric:
                    var numericView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.view_question_item, parent, false);
                    // The generic holders also receive the item count as it stands when the holder
                    // is created.
                    return new SurveyAdapter.GenericViewHolder(numericView, ItemCount, (args) => CalculatePointTotals(args), true);

                case AnswerTypes.FreeText:
                    var freeTextView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.view_free_text, parent, false);
                    return new SurveyAdapter.GenericViewHolder(freeTextView, ItemCount, (args) => CalculatePointTotals(args), true);

                case AnswerTypes.PhotoCount:
                    var PhotoCountView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.view_photo_count, parent, false);
                    return new SurveyAdapter.GenericViewHolder(PhotoCountView, ItemCount, (args) => CalculatePointTotals(args), true);

                case AnswerTypes.Date:
                    var dateView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.view_date_select, parent, false);
                    return new SurveyAdapter.DateSelectViewHolder(dateView, (args) => CalculatePointTotals(args), true);

                case AnswerTypes.Check:
                    var checkView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.view_check, parent, false);
                    return new SurveyAdapter.CheckBoxViewHolder(checkView, (args) => CalculatePointTotals(args), true);

                case AnswerTypes.Photo:
                    var photoView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.view_photo, parent, false);
                    return new SurveyAdapter.PhotoViewHolder(photoView, (args) => CalculatePointTotals(args), true);

                // Any AnswerType without a case here gets no holder.
                default:
                    return null;
            }
        }

        public override int GetItemViewType(int position)
            => (int)items[position].AnswerType;

        private void CalculatePointTotals(int position)
        {
            if(!onBind)
            {
                // Position is the changed question's row index, reported back by its holder.
                var item = items[position] as SurveyQuestionItem;
                // No header refresh is sent if no header has this question's group id. Questions with no
                // group match the "Ungrouped" header, whose IdQuestionGroup is null.
                var header = items.Where(x => x.AnswerType == AnswerTypes.Header)
                                       .Select(y => (SurveyQuestionGroupItem)y)
                                       .Where(p => p.IdQuestionGroup == item.Question.IdQuestionGroup)
                                       .FirstOrDefault();
                if (header == null)
                    return;

                // The header's row index is needed because NotifyItemChanged works by position.
                var index = items.FindIndex(x => x.Equals(header));

                try
                {
                    // RecyclerView rejects change notifications while it computes layout, so none
                    // is sent then, and any exception from the call is discarded.
                    if (!recyclerView.IsComputingLayout)
                        this.NotifyItemChanged(index);
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Update SUR.Surveys to RecyclerView.Adapter
        /// </summary>
        /// <param name="surveys">Select SUR.Surveys are displayed in RecyclerView</param>
        /// <param name="notifyDataSetChanged">Invoke Adapter.NotifyDataSetChanged</param>
        public void UpdateAdapter(List<Survey> surveys, List<Result> results, bool notifyDataSetChanged = true)
        {
            // Surveys with no matching Result are skipped entirely and add no rows.
            foreach (var survey in surveys)
            {
                // Attempt to get stored results for this survey
                var result = results.FirstOrDefault(r => r.IdSurvey.Equals(survey.IdSurvey));
                if (result != null)
                {
                    // Add the survey itself as a header
                    items.Add(new SurveyQuestionGroupItem()
                    {
                        Title = survey.DsSurvey,
                        AnswerType = AnswerTypes.Header
                    });

                    FlSurveyMandatory = survey.FlMandatory;
                    // Sets the flag on the caller's Question objects, so the change persists
                    // outside this adapter.
                    survey.Questions.ForEach(x => x.FlDisplayLastVisitAnswer = true);

                    // Build a list of groups from questions (last one is always the default)
                    var groups = survey.Questions.Select(x => x.QuestionGroup).Where(y => y != null)
                                                        .GroupBy(z => z.IdQuestionGroup)
                                                        .Select(g => g.First())
                                                        .ToList();

                    // Add a default grouping called "Ungrouped"
                    groups.Add(new QuestionGroup() { IdQuestionGroup = null, DsQuestionGroup = Context.GetString(Resource.String.common_ungrouped) });

                    // Numbers run across all groups of one survey and restart at 1 for the next; a
                    // group of two questions then one ungrouped question gives orders 1, 2, 3.
                    int questionOrder = 1;
                    foreach (var questionGroup in groups)
                    {
                        // Grab all questions for each group and display in order
                        foreach (var question in survey.Questions.Where(x => x.IdQuestionGroup == questionGroup.IdQuestionGroup)
                                                                 .OrderBy(y => y.MtDisplayOrder).ToList())
                        {
                            // Result details match on question id and on the product id, which is
                            // null when the question has no product.
                            var item = new SurveyQuestionItem()
                            {
                                Question = question,
                                Order = questionOrder++,
                                ResultDetails = result.ResultDetails.Where(x => x.IdQuestion.Equals(question.IdQuestion) && x.IdProduct.Equals(question.SurveyProduct?.IdProduct)).ToList() ?? new List<ResultDetail>(),
                                AnswerType = question.AnswerType
                            };

                            items.Add(item);
                        }
                    }

                }
            }
            // The constructor passes false here because no RecyclerView is attached yet; later
            // calls notify by default.
            if (notifyDataSetChanged)
                NotifyDataSetChanged();
        }
    }
}
