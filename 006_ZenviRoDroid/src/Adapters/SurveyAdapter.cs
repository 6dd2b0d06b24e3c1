/*
 * Shows a survey as a scrolling list in which each question group gets a header row followed by
 * its question rows, and records the user's answers as result detail rows on each question item.
 * UpdateAdapter builds the flat items list from the survey and an existing result. GetItemViewType
 * maps each row to its answer type, OnCreateViewHolder picks the matching holder, and
 * OnBindViewHolder fills it, including the target, product and previous-answer labels. Each
 * question holder writes changes straight into its item's ResultDetails, then calls
 * CalculatePointTotals with its position, which rebinds that question's group header so the header
 * re-sums its points. The onBind flag, shared by binding and that callback, stops the callback
 * from requesting a refresh while a row is being bound.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Java.Lang;
using ZenviRo.Droid.Activities;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Dialogs;
using ZenviRo.Droid.UI.Root;
using Exception = System.Exception;
using Object = Java.Lang.Object;
using Uri = Android.Net.Uri;
using ZenviRo.Droid.Library;
using PDA;
using ControlUtils = ZenviRo.Droid.ControlLibrary.ControlUtils;

namespace ZenviRo.Droid.Adapters
{
    public partial class SurveyAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Captured in OnAttachedToRecyclerView and read only by CalculatePointTotals, which asks
        /// it whether a layout pass is running before notifying.
        /// </summary>
        private RecyclerView recyclerView;
        /// <summary>
        /// True only while OnBindViewHolder runs. Holders call their point callback from inside
        /// SetQuestion, for example a checkbox row with a stored answer, and this flag makes
        /// CalculatePointTotals ignore those calls so no header refresh is requested in the middle
        /// of a bind.
        /// </summary>
        private bool onBind;
        /// <summary>
        /// Kept from the constructor; its SurveyType decides whether previous answers are shown and
        /// which previous-answer list is read.
        /// </summary>
        private SUR.Survey survey;
        /// <summary>
        /// Format strings loaded once from resources and filled through With, with a group's points
        /// or a question's target value.
        /// </summary>
        private string pointString, targetString;
        /// <summary>
        /// Flat row list in display order: each group header is followed by that group's questions,
        /// and an index here is the RecyclerView position. Header rows are SurveyQuestionGroupItem
        /// and all other rows are SurveyQuestionItem, which the casts throughout this adapter rely
        /// on.
        /// </summary>
        private List<SurveyQuestionBaseItem> items;
        /// <summary>
        /// Every result detail row of every question, with headers skipped, in row order. It can
        /// include rows for unticked choices or cleared fields whose Valid is false, so a caller
        /// wanting only given answers must check Valid itself.
        /// </summary>
        public List<SUR.ResultDetail> ResultDetails => items?.Where(x => x.AnswerType != SUR.AnswerTypes.GroupTitle).Select(y => (SurveyQuestionItem)y).SelectMany(p => p.ResultDetails).ToList() ?? new List<SUR.ResultDetail>();
          
        /// <summary>
        /// Copied from the survey's FlMandatory by UpdateAdapter and passed to each holder's
        /// SetQuestion.
        /// </summary>
        private bool FlSurveyMandatory { get; set; }

        /// <summary>
        /// The result's rows are matched to their questions while the list is built. No change
        /// notification is sent, because the adapter cannot be attached to a RecyclerView before
        /// construction finishes.
        /// </summary>
        public SurveyAdapter(SUR.Survey survey, SUR.Result result)
        {
            this.survey = survey;
            items = new List<SurveyQuestionBaseItem>();
            pointString = Global.Context.GetString(Resource.String.points    );
            targetString = Global.Context.GetString(Resource.String.target_);
            UpdateAdapter(survey,result, false);
        }

        public override void OnAttachedToRecyclerView(RecyclerView recyclerView)
        {
            base.OnAttachedToRecyclerView(recyclerView);
            this.recyclerView = recyclerView;
        }

        public override int ItemCount
        {
            get { return items.Count; }
        }

        /// <summary>
        /// Fills a reused holder for the row at position: a header gets its title and a freshly
        /// summed point total, and a question gets its SetQuestion call plus the target, product
        /// and previous-answer labels. The whole bind runs with onBind set, so point callbacks
        /// fired by SetQuestion do not trigger header refreshes.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var item = items[position];
            onBind = true;

            switch (item.AnswerType)
            {
                case SUR.AnswerTypes.GroupTitle:
                    var headerViewHolder = holder as QuestionGroupHeaderViewHolder;
                    var headerItem = item as SurveyQuestionGroupItem;
                    headerViewHolder.TextViewQuestionGroup.Text = headerItem.Title;
                    // The group total is rebuilt from scratch on every header bind. It sums
                    // MtScore over the valid answer rows of the group's questions that are given
                    // (an unticked box, FlAnswer 0, counts nothing), and null scores count as
                    // nothing. For example, valid scores of 2 and 3 plus an invalid 5 give 5.
                    headerItem.Points = items.Where(x => x.AnswerType != SUR.AnswerTypes.GroupTitle)
                                             .Select(y => (SurveyQuestionItem)y)
                                             .Where(p => p.Question.IdQuestionGroup == headerItem.IdQuestionGroup)
                                             .SelectMany(z => z.ResultDetails).Where(t => t.Valid.GetValueOrDefault() && t.FlAnswer != 0)
                                             .Sum(s => s.MtScore) ?? 0;
                    // A group with no scored answers, or a total of zero or less, hides the points
                    // label instead of showing zero.
                    if (headerItem.Points > 0)
                    {
                        headerViewHolder.TextViewQuestionGroupPoints.Text = pointString.With(headerItem.Points);
                        headerViewHolder.TextViewQuestionGroupPoints.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        headerViewHolder.TextViewQuestionGroupPoints.Visibility = ViewStates.Gone;
                    }
                    break;

                case SUR.AnswerTypes.SingleChoice:
                case SUR.AnswerTypes.MultiChoice:
                case SUR.AnswerTypes.Wholenumber:
                case SUR.AnswerTypes.Decimal:
                case SUR.AnswerTypes.Text:
                case SUR.AnswerTypes.Date:
                case SUR.AnswerTypes.Checkbox:
                case SUR.AnswerTypes.Photo:
                    // The holder was made by OnCreateViewHolder for this same answer type, so the
                    // cast matches. SetQuestion runs first, so the holder's own views are filled
                    // before the shared target, previous-answer and product labels are set.
                    var questionViewHolder = holder as IQuestionItemViewHolder;
                    var questionItem = item as SurveyQuestionItem;

                    questionViewHolder.SetQuestion(questionItem, FlSurveyMandatory);

                    // SurveyQestionTarget is dereferenced here, so it must be non-null; only its
                    // MtTarget decides whether the target line shows.
                    var target = questionItem.Question.SurveyQestionTarget;
                    if (target.MtTarget != null)
                    {
                        questionViewHolder.TextViewQuestionTarget.Visibility = ViewStates.Visible;
                        questionViewHolder.TextViewQuestionTarget.Text = targetString.With(target.MtTarget.Value);
                    }
                    else
                    {
                        questionViewHolder.TextViewQuestionTarget.Visibility = ViewStates.Gone;
                    }

                    // Only the label's visibility is set here; its text is filled after the
                    // switch. The same company and survey-type test guards that later block, so
                    // both agree on which rows show previous answers.
                    if (questionItem.Question.FlDisplayLastVisitAnswer && (Global.User.Company != CUS.Companies.ADM || this.survey.SurveyType == SUR.SurveyTypes.ELBEZA_VISIT_SURVEY))
                    {
                        questionViewHolder.TextViewQuestionCRAnswer.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        questionViewHolder.TextViewQuestionCRAnswer.Visibility = ViewStates.Gone;
                    }

                    // A question tied to a product shows that product's name; other questions hide
                    // the product line.
                    if (questionItem.Question.SurveyProduct != null)
                    {
                        questionViewHolder.TextViewQuestionProduct.Text = questionItem.Question.SurveyProduct.DsProduct;
                        questionViewHolder.TextViewQuestionProduct.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        questionViewHolder.TextViewQuestionProduct.Visibility = ViewStates.Gone;
                    }
                    break;
            }

            // Previous visit answers are shown for every company except ADM. ADM still gets them
            // on ELBEZA visit surveys.
            if (item.AnswerType != SUR.AnswerTypes.GroupTitle && (Global.User.Company != CUS.Companies.ADM || this.survey.SurveyType == SUR.SurveyTypes.ELBEZA_VISIT_SURVEY))
            {
                // Only question rows pass the test above, so this cast to SurveyQuestionItem
                // holds.
                var viewHolder = item as SurveyQuestionItem;
                if (viewHolder.Question.FlDisplayLastVisitAnswer)
                {
                    // Declared outside the loop, so for a photo question, which never sets it,
                    // each line ends with an empty value.
                    var previousAnswerValue = "";
                    // ELBEZA visit surveys read the audit history; all other surveys read the
                    // regular previous answers.
                    var previousAnswers = this.survey.SurveyType == SUR.SurveyTypes.ELBEZA_VISIT_SURVEY ? viewHolder.Question.AuditSurveyPreviousAnswers : viewHolder.Question.SurveyPreviousAnswers;
                    var questionViewHolder = holder as IQuestionItemViewHolder;
                    // With no earlier answers the label is emptied and hidden, overriding the
                    // Visible set in the switch above.
                    if (previousAnswers.Any())
                    {
                        var sb = new System.Text.StringBuilder();

                        foreach (var answer in previousAnswers)
                        {
                            // Which field of the earlier answer is shown depends on the question
                            // type: the tick flag for checkboxes, the chosen answer's text for
                            // choices, the number for numeric types, the text for free text, or
                            // the short date form for dates.
                            switch (item.AnswerType)
                            {
                                case SUR.AnswerTypes.Checkbox:
                                    previousAnswerValue = answer?.FlAnswer?.ToString();
                                    break;
                                case SUR.AnswerTypes.SingleChoice:
                                case SUR.AnswerTypes.MultiChoice:
                                    previousAnswerValue = answer?.SurveyAnswer?.DsAnswer;
                                    break;
                                case SUR.AnswerTypes.Wholenumber:
                                case SUR.AnswerTypes.Decimal:
                                    previousAnswerValue = answer?.MtAnswer?.ToString();
                                    break;
                                case SUR.AnswerTypes.Text:
                                    previousAnswerValue = answer?.DsAnswer;
                                    break;
                                case SUR.AnswerTypes.Date:
                                    previousAnswerValue = answer?.DtAnswer?.ToShortDateString();
                                    break;
                                // Photo questions get no text value and the label is hidden, so
                                // the lines built below are set but stay out of sight.
                                case SUR.AnswerTypes.Photo:
                                    (holder as IQuestionItemViewHolder).TextViewQuestionCRAnswer.Visibility = ViewStates.Gone;
                                    break;
                            }
                            // One line per earlier answer, in list order. For example, two earlier
                            // answers give two lines, each of the form user name, colon, value.
                            sb.AppendLine("{0} : {1}".With(answer.DsUser, previousAnswerValue));
                        }
                        questionViewHolder.TextViewQuestionCRAnswer.Text = sb.ToString();
                    }
                    else
                    {
                        questionViewHolder.TextViewQuestionCRAnswer.Text = "";
                        questionViewHolder.TextViewQuestionCRAnswer.Visibility = ViewStates.Gone;
                    }
                }
            }
            // Cleared at the end so that callbacks fired later by user input do reach
            // CalculatePointTotals.
            onBind = false;
        }


        /// <summary>
        /// Builds the holder for a view type produced by GetItemViewType, which is the answer type
        /// as an int. Every question holder gets CalculatePointTotals as its point callback. The
        /// whole-number, decimal and free-text types share GenericViewHolder with different
        /// layouts, and that holder also receives ItemCount at creation time to choose Done or Next
        /// on the keyboard.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            switch ((SUR.AnswerTypes)viewType)
            {
                case SUR.AnswerTypes.GroupTitle:
                    return new QuestionGroupHeaderViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cell_header_QuestionGroup, parent, false));
                case SUR.AnswerTypes.SingleChoice:
                    return new SingleSelectViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cell_itm_SurveyItemSelect, parent, false),
                                                         args => { CalculatePointTotals(args); });
                case SUR.AnswerTypes.MultiChoice:
                    return new MultiSelectViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cell_itm_SurveyItemMultiSelect, parent, false),
                                                        args => { CalculatePointTotals(args); });
                case SUR.AnswerTypes.Wholenumber:
                    return new GenericViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cell_itm_SurveyItemText, parent, false), ItemCount,
                                                     args => { CalculatePointTotals(args); });
                case SUR.AnswerTypes.Decimal:
                    return new GenericViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cell_itm_SurveyItemNumber, parent, false), ItemCount,
                                                     args => { CalculatePointTotals(args); });
                case SUR.AnswerTypes.Text:
                    return new GenericViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cell_itm_SurveyItemFreeText, parent, false), ItemCount,
                                                     args => { CalculatePointTotals(args); });
                case SUR.AnswerTypes.Date:
                    return new DateSelectViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cell_itm_SurveyItemDateSelect, parent, false),
                                                        args => { CalculatePointTotals(args); });
                case SUR.AnswerTypes.Checkbox:
                    return new CheckBoxViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cell_itm_SurveyItemCheckbox, parent, false),
                                                     args => { CalculatePointTotals(args); });
                case SUR.AnswerTypes.Photo:
                    return new PhotoViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.cell_itm_SurveyItemPhoto, parent, false),
                                                   args => { CalculatePointTotals(args); });
            }

            return null;
        }

        /// <summary>
        /// The answer type doubles as the view type, so RecyclerView recycles holders only between
        /// rows of the same answer type.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            return (int)items[position].AnswerType;
        }

        /// <summary>
        /// Called by a question holder with its adapter position after an answer changes. It asks
        /// the RecyclerView to rebind that question's group header, whose bind re-sums the group's
        /// points; nothing is stored here.
        /// </summary>
        private void CalculatePointTotals(int position)
        {
            // A holder not tied to a row reports RecyclerView.NoPosition, which is -1, so there is
            // no row to look up.
            if (position < 0)
            {
                return;
            }

            // Calls made while a row is being bound are dropped; see onBind.
            if (!onBind)
            {
                var item = items[position] as SurveyQuestionItem;
                // Every question was added under a header with the same IdQuestionGroup, the null
                // group included, so First finds one. For example, a change at position 4 in a
                // group whose header sits at position 2 rebinds position 2.
                var header = items.Where(x => x.AnswerType == SUR.AnswerTypes.GroupTitle).Select(y => (SurveyQuestionGroupItem)y)
                                  .Where(p => p.IdQuestionGroup == item.Question.IdQuestionGroup).First();
                var index = items.FindIndex(x => x.Equals(header));
                try
                {
                    // RecyclerView throws if a change is notified during a layout pass. The check
                    // avoids that, and the empty catch drops any exception the notify still
                    // raises, so the header keeps its old total until its next bind.
                    if (!recyclerView.IsComputingLayout)
                    {
                        NotifyItemChanged(index);
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Builds the row list from the survey and a result. Group headers come in the order of
        /// each group's first question by MtDisplayOrder, and a default-titled group for ungrouped
        /// questions comes last. Order numbers run on across groups. Example: display orders 1 in
        /// group B, 2 in group A, 3 in group B and 4 ungrouped give B header, first question as 1,
        /// third as 2, A header, second as 3, default header, fourth as 4. Rows are appended after
        /// any already in items.
        /// </summary>
        public void UpdateAdapter(SUR.Survey survey, SUR.Result result, bool notifyDataSetChanged = true)
        {
            FlSurveyMandatory = survey.FlMandatory;
            // Either the survey-level flag or a ELBEZA visit survey switches on previous answers
            // for every question.
            if (survey.FlDisplayLastVisitAnswer || this.survey.SurveyType == SUR.SurveyTypes.ELBEZA_VISIT_SURVEY)
            {
                // Setting the flag on each question lets the per-question checks in
                // OnBindViewHolder work without a separate survey-level test.
                survey.Questions.ForEach(x => { x.FlDisplayLastVisitAnswer = true; });
            }

            // GroupBy keeps groups in order of first appearance, so sorting the questions first
            // orders the groups by their earliest question. Questions whose QuestionGroup is null
            // add no group here.
            var questionGroupList = survey.Questions
                                   .OrderBy(q => q.MtDisplayOrder)
                                   .Select(x => x.QuestionGroup)
                                   .Where(y => y != null)
                                   .GroupBy(z => z.IdQuestionGroup)
                                   .Select(g => g.First())
                                   .ToList();

            // The null-id group gathers questions whose IdQuestionGroup is null. It is added last,
            // so those questions appear at the end under the default title.
            questionGroupList.Add(new SUR.QuestionGroup
            {
                IdQuestionGroup = null,
                DsQuestionGroup = Global.Context.GetString(Resource.String.default_question_group_title)
            });

            var order = 1;

            foreach (var questionGroup in questionGroupList)
            {
                var headerItem = new SurveyQuestionGroupItem
                {
                    Title = questionGroup.DsQuestionGroup,
                    IdQuestionGroup = questionGroup.IdQuestionGroup,
                    AnswerType = SUR.AnswerTypes.GroupTitle
                };

                // Questions are matched on IdQuestionGroup rather than on their QuestionGroup
                // object, and sorted again by MtDisplayOrder within the group.
                var questions = survey.Questions
                                      .Where(x => x.IdQuestionGroup == questionGroup.IdQuestionGroup)
                                      .OrderBy(y => y.MtDisplayOrder)
                                      .ToList();

                // A group with no matching questions, such as the default group when every
                // question is grouped, gets no header row.
                if (questions.Any())
                {
                    items.Add(headerItem);
                }

                foreach (var question in questions)
                {
                    // Result rows are matched on both question id and product id, so the same
                    // question shown for different products keeps separate answers.
                    var table = new SurveyQuestionItem
                    {
                        Question = question,
                        Order = order++,
                        ResultDetails = result.ResultDetails.Where(x => x.IdQuestion.Equals(question.IdQuestion) &&
                                                                        x.IdProduct.Equals(question.SurveyProduct?.IdProduct)).ToList() ?? new List<SUR.ResultDetail>(),
                        AnswerType = question.AnswerType
                    };
                    items.Add(table);
                    SetPreviousAnswers(table);

                    // Each question with results sets the header's Points to that question's own
                    // sum of valid scores. OnBindViewHolder re-sums the whole group when the
                    // header is bound, and that total is what the label shows.
                    if (table.ResultDetails.Any())
                    {
                        headerItem.Points = table.ResultDetails.Where(x => x.MtScore != null && x.Valid.GetValueOrDefault()).Sum(y => y.MtScore) ?? 0;
                    }
                }
            }
            // The constructor passes false, since nothing observes the adapter yet.
            if (notifyDataSetChanged)
            {
                NotifyDataSetChanged();
            }
        }

        /// <summary>
        /// Header row holder with title and points labels only; it takes no callback because
        /// headers hold no answers.
        /// </summary>
        public class QuestionGroupHeaderViewHolder : RecyclerView.ViewHolder
        {
            public TextView TextViewQuestionGroup { get; set; }
            public TextView TextViewQuestionGroupPoints { get; set; }

            public QuestionGroupHeaderViewHolder(View itemView) : base(itemView)
            {
                TextViewQuestionGroup = itemView.FindViewById<TextView>(Resource.Id.tvQuestionGroup);
                TextViewQuestionGroupPoints = itemView.FindViewById<TextView>(Resource.Id.tvQuestionGroupPoints);
            }
        }

        /// <summary>
        /// Radio-button row for a single-choice question. It keeps the bound question item so its
        /// CheckedChange handler can write the choice into that item's result rows.
        /// </summary>
        public class SingleSelectViewHolder : RecyclerView.ViewHolder, IQuestionItemViewHolder
        {
            private Action<int> pointAction;
            private SurveyQuestionItem questionItem;

            public TextView TextViewQuestion { get; set; }
            public RadioGroup RadioGroupAnswers { get; set; }
            public TextView TextViewQuestionOrder { get; set; }
            public ImageView ImageViewQuestionWarningIcon { get; set; }
            public TextView TextViewQuestionCRAnswer { get; set; }
            public TextView TextViewQuestionTarget { get; set; }
            public TextView TextViewQuestionProduct { get; set; }

            /// <summary>
            /// One LayoutParams instance shared by all answer buttons of this holder: full width,
            /// natural height.
            /// </summary>
            private ViewGroup.LayoutParams ItemLayoutParams = new ViewGroup.LayoutParams(
                ViewGroup.LayoutParams.MatchParent,
                ViewGroup.LayoutParams.WrapContent);

            /// <summary>
            /// When disableControls is true, the group is disabled here and SetQuestion copies that
            /// state to each button.
            /// </summary>
            public SingleSelectViewHolder(View itemView, Action<int> pointAction = null, bool disableControls = false) : base(itemView)
            {
                this.pointAction = pointAction;
                TextViewQuestion = itemView.FindViewById<TextView>(Resource.Id.tvQuestion);
                RadioGroupAnswers = itemView.FindViewById<RadioGroup>(Resource.Id.rg_Answers);
                TextViewQuestionOrder = itemView.FindViewById<TextView>(Resource.Id.tvQuestionOrder);
                ImageViewQuestionWarningIcon = itemView.FindViewById<ImageView>(Resource.Id.imgWarning);
                TextViewQuestionCRAnswer = itemView.FindViewById<TextView>(Resource.Id.tvQestionCRAnswer);
                TextViewQuestionTarget = itemView.FindViewById<TextView>(Resource.Id.tvQuestionTarget);
                TextViewQuestionProduct = itemView.FindViewById<TextView>(Resource.Id.tvQuestionProduct);

                RadioGroupAnswers.Enabled = !disableControls;
            }

            /// <summary>
            /// Rebuilds the buttons from the question's answers and restores the stored choice. The
            /// change handler is removed before buttons are added and checked, and added back last,
            /// so restoring a choice neither writes into the result rows nor fires the point
            /// callback.
            /// </summary>
            public void SetQuestion(SurveyQuestionItem questionItemExternal, bool flSurveyMandatory)
            {
                this.questionItem = questionItemExternal;
                // Both states in the list map to the primary color, so the tint does not change
                // when a button is checked.
                var primaryColor = ItemView.Context.Resources.GetColor(Resource.Color.colorPrimary);
                var colorStateList = new ColorStateList(
                    new[]
                    {
                        new[] {-Android.Resource.Attribute.StateChecked},
                        new[] {Android.Resource.Attribute.StateChecked}
                    },
                    new[]
                    {
                        (int)primaryColor,
                        (int)primaryColor
                    });

                TextViewQuestion.Text = questionItem.Question.DsQuestion;
                TextViewQuestionOrder.Text = questionItem.Order.ToString();

                ImageViewQuestionWarningIcon.Visibility = questionItem.Question.FlMandatory ? ViewStates.Visible : ViewStates.Invisible;

                RadioGroupAnswers.RemoveAllViews();
                RadioGroupAnswers.CheckedChange -= RadioGroupAnswers_CheckedChange;

                // Each answer's Selected flag is refreshed from the stored row with the same
                // IdQuestion and IdAnswer. Answers with no stored row keep whatever Selected value
                // they already had.
                foreach (var answer in questionItem.Question.SurveyAnswers)
                {
                    var radioButton = new RadioButton(ItemView.Context)
                    {
                        LayoutParameters = ItemLayoutParams,
                        Text = answer.DsAnswer,
                        Tag = answer.IdSurveyAnswer
                    };
                    radioButton.SetTextColor(Color.White);
                    // ButtonTintList exists only from API 21, so older devices keep the default
                    // button color.
                    if ((int)Android.OS.Build.VERSION.SdkInt >= 21)
                    {
                        radioButton.ButtonTintList = colorStateList;
                    }

                    var detail = questionItem.ResultDetails.FirstOrDefault(x => x.IdQuestion.Equals(answer.IdQuestion) && x.IdAnswer.Equals(answer.IdAnswer));
                    if (detail != null)
                    {
                        answer.Selected = detail.FlAnswer.ToBoolean();
                    }
                    RadioGroupAnswers.AddView(radioButton);
                }

                // Buttons were added in SurveyAnswers order, so index i maps an answer to its
                // button. If more than one answer is Selected, the last Check wins, because a
                // RadioGroup keeps only one button checked.
                for (var i = 0; i < questionItem.Question.SurveyAnswers.Count; i++)
                {
                    if (questionItem.Question.SurveyAnswers[i].Selected)
                    {
                        RadioGroupAnswers.Check(RadioGroupAnswers.GetChildAt(i).Id);
                    }
                }

                // A ViewGroup's Enabled state does not pass to its children, so each new button is
                // set to match the group, which the constructor set from disableControls.
                for (var i = 0; i < RadioGroupAnswers.ChildCount; i++)
                {
                    RadioGroupAnswers.GetChildAt(i).Enabled = RadioGroupAnswers.Enabled;
                }

                RadioGroupAnswers.CheckedChange += RadioGroupAnswers_CheckedChange;
            }

            /// <summary>
            /// On any change every button is visited, not just the checked one. Each answer's
            /// Selected becomes true only for the checked button, and each gets a result row, new
            /// or updated, whose FlAnswer and Valid match. Example: with three answers and the
            /// second checked, the rows end with FlAnswer 0, 1, 0 and Valid false, true, false, and
            /// the point callback runs three times.
            /// </summary>
            private void RadioGroupAnswers_CheckedChange(object sender, RadioGroup.CheckedChangeEventArgs e)
            {
                for (int i = 0; i < RadioGroupAnswers.ChildCount; i++)
                {
                    var rbAnswer = RadioGroupAnswers.GetChildAt(i) as RadioButton;
                    // Tag holds the IdSurveyAnswer set when the button was built, so this finds
                    // the answer behind the button; First throws if none matches.
                    var answerItem = questionItem.Question.SurveyAnswers.First(q => q.IdSurveyAnswer == (long)rbAnswer.Tag);
                    answerItem.Selected = rbAnswer.Id == e.CheckedId;

                    var detail = questionItem.ResultDetails.FirstOrDefault(x => x.IdAnswer.Equals(answerItem.IdAnswer) && x.IdQuestion.Equals(questionItem.Question.IdQuestion));
                    if (detail == null)
                    {
                        // A new row takes that answer's own MtScore. Only the chosen answer's row
                        // is valid, so the header total counts only its score.
                        questionItem.ResultDetails.Add(new SUR.ResultDetail
                        {
                            IdQuestion = questionItem.Question.IdQuestion,
                            DsUniqueKey = Guid.NewGuid().ToString(),
                            Valid = answerItem.Selected,
                            IdSurvey = questionItem.Question.IdSurvey,
                            FlAnswer = Convert.ToByte(answerItem.Selected),
                            MtScore = answerItem.MtScore,
                            IdAnswer = answerItem.IdAnswer,
                            IdProduct = questionItem.Question.SurveyProduct?.IdProduct
                        });
                    }
                    else
                    {
                        detail.FlAnswer = Convert.ToByte(answerItem.Selected);
                        detail.Valid = answerItem.Selected;
                    }
                    pointAction?.Invoke(AdapterPosition);
                }
            }
        }

        /// <summary>
        /// One checkbox per answer, each writing its own result row, so any number of answers can
        /// be ticked. Unlike the single-choice holder, it keeps no question field: each box's
        /// handler captures the item it was built for.
        /// </summary>
        public class MultiSelectViewHolder : RecyclerView.ViewHolder, IQuestionItemViewHolder
        {
            private Action<int> pointAction;

            public TextView TextViewQuestion { get; set; }
            public LinearLayout LinearLayoutAnswers { get; set; }
            public TextView TextViewQuestionOrder { get; set; }
            public ImageView ImageViewQuestionWarningIcon { get; set; }
            public TextView TextViewQuestionCRAnswer { get; set; }
            public TextView TextViewQuestionTarget { get; set; }
            public TextView TextViewQuestionProduct { get; set; }

            private ViewGroup.LayoutParams ItemLayoutParams = new ViewGroup.LayoutParams(
                ViewGroup.LayoutParams.MatchParent,
                ViewGroup.LayoutParams.WrapContent);

            public MultiSelectViewHolder(View itemView, Action<int> pointAction = null, bool disableControls = false) : base(itemView)
            {
                this.pointAction = pointAction;
                TextViewQuestion = itemView.FindViewById<TextView>(Resource.Id.tvQuestion);
                LinearLayoutAnswers = itemView.FindViewById<LinearLayout>(Resource.Id.lay_Answers);
                TextViewQuestionOrder = itemView.FindViewById<TextView>(Resource.Id.tvQuestionOrder);
                ImageViewQuestionWarningIcon = itemView.FindViewById<ImageView>(Resource.Id.imgWarning);
                TextViewQuestionCRAnswer = itemView.FindViewById<TextView>(Resource.Id.tvQestionCRAnswer);
                TextViewQuestionTarget = itemView.FindViewById<TextView>(Resource.Id.tvQuestionTarget);
                TextViewQuestionProduct = itemView.FindViewById<TextView>(Resource.Id.tvQuestionProduct);
                LinearLayoutAnswers.Enabled = !disableControls;
            }

            /// <summary>
            /// RemoveAllViews discards the old boxes along with the handlers attached to them, and
            /// new boxes are built for this question.
            /// </summary>
            public void SetQuestion(SurveyQuestionItem questionItem, bool flSurveyMandatory)
            {
                var primaryColor = ItemView.Context.Resources.GetColor(Resource.Color.colorPrimary);
                var colorStateList = new ColorStateList(
                    new[]
                    {
                        new[] {-Android.Resource.Attribute.StateChecked},
                        new[] {Android.Resource.Attribute.StateChecked}
                    },
                    new[]
                    {
                        (int)primaryColor,
                        (int)primaryColor
                    });

                TextViewQuestion.Text = questionItem.Question.DsQuestion;
                TextViewQuestionOrder.Text = questionItem.Order.ToString();

                ImageViewQuestionWarningIcon.Visibility = 
                    questionItem.Question.FlMandatory ? ViewStates.Visible : ViewStates.Invisible;

                LinearLayoutAnswers.RemoveAllViews();

                foreach (var answer in questionItem.Question.SurveyAnswers)
                {
                    // Checked starts from the answer's current Selected before any handler exists,
                    // so this first setting writes nothing back.
                    var chkAnswer = new CheckBox(ItemView.Context)
                    {
                        LayoutParameters = ItemLayoutParams,
                        Text = answer.DsAnswer,
                        Tag = answer.IdSurveyAnswer,
                        Checked = answer.Selected
                    };
                    chkAnswer.SetTextColor(Color.White);
                    if ((int)Android.OS.Build.VERSION.SdkInt >= 21)
                    {
                        chkAnswer.ButtonTintList = colorStateList;
                    }

                    // Ticking adds or updates this answer's own row, with FlAnswer and Valid both
                    // following the box. Unticking keeps the row but sets FlAnswer 0 and Valid
                    // false, which the header total leaves out.
                    chkAnswer.CheckedChange += (object s, CompoundButton.CheckedChangeEventArgs e) =>{
                        var answerItem = questionItem.Question.SurveyAnswers.First(q => q.IdSurveyAnswer == (long)chkAnswer.Tag);
                        answerItem.Selected = e.IsChecked;
 
                        var detail = questionItem.ResultDetails.FirstOrDefault(x => x.IdQuestion.Equals(answerItem.IdQuestion) && x.IdAnswer.Equals(answerItem.IdAnswer));
                        if (detail == null)
                        {
                            questionItem.ResultDetails.Add(new SUR.ResultDetail
                            {
                                IdQuestion = questionItem.Question.IdQuestion,
                                DsUniqueKey = Guid.NewGuid().ToString(),
                                Valid = e.IsChecked,
                                IdSurvey = questionItem.Question.IdSurvey,
                                FlAnswer = Convert.ToByte(e.IsChecked),
                                MtScore = answerItem.MtScore,
                                IdAnswer = answerItem.IdAnswer,
                                IdProduct = questionItem.Question.SurveyProduct?.IdProduct
                            });
                        }
                        else
                        {
                            detail.FlAnswer = new Nullable<byte>(Convert.ToByte(e.IsChecked));
                            detail.Valid = new Nullable<bool>(e.IsChecked);
                        }
                        pointAction?.Invoke(AdapterPosition);
                    };

                    // This assignment runs after the handler is attached. If it changes the box,
                    // the handler fires and writes the same state back to the row; the point
                    // callback it calls is ignored while onBind is set.
                    var detail = questionItem.ResultDetails.FirstOrDefault(x => x.IdQuestion.Equals(answer.IdQuestion) && x.IdAnswer.Equals(answer.IdAnswer));
                    if (detail != null)
                    {
                        answer.Selected = detail.FlAnswer.ToBoolean();
                        chkAnswer.Checked = answer.Selected;
                    }
                    LinearLayoutAnswers.AddView(chkAnswer);
                }
            }
        }

        /// <summary>
        /// Single text field used for whole-number, decimal and free-text questions. Each valid
        /// edit is stored in the question's first result row. The holder knows the list size from
        /// its creation, so the last row can offer Done instead of Next.
        /// </summary>
        public class GenericViewHolder : RecyclerView.ViewHolder, IQuestionItemViewHolder
        {
            private Action<int> pointAction;
            private SurveyQuestionItem questionItem;
            private int itemCount;
            /// <summary>
            /// Longest accepted answer. The input filter, the warning toast and the cut-back in
            /// IsValidAnswer all use it.
            /// </summary>
            private const int maxTextLength = 100;

            public TextView TextViewQuestion { get; set; }
            public EditText EditTextAnswer { get; set; }
            public TextView TextViewQuestionOrder { get; set; }
            public ImageView ImageViewQuestionWarningIcon { get; set; }
            public TextView TextViewQuestionCRAnswer { get; set; }
            public TextView TextViewQuestionTarget { get; set; }
            public TextView TextViewQuestionProduct { get; set; }

            public GenericViewHolder(View itemView, int itemCount, 
                                     Action<int> pointAction = null, bool disableControls = false) : base(itemView)
            {
                this.itemCount = itemCount;
                this.pointAction = pointAction;
                TextViewQuestion = itemView.FindViewById<TextView>(Resource.Id.tvQuestion);
                EditTextAnswer = itemView.FindViewById<EditText>(Resource.Id.etAnswer);
                TextViewQuestionOrder = itemView.FindViewById<TextView>(Resource.Id.tvQuestionOrder);
                ImageViewQuestionWarningIcon = itemView.FindViewById<ImageView>(Resource.Id.imgWarning);
                TextViewQuestionCRAnswer = itemView.FindViewById<TextView>(Resource.Id.tvQestionCRAnswer);
                TextViewQuestionTarget = itemView.FindViewById<TextView>(Resource.Id.tvQuestionTarget);
                TextViewQuestionProduct = itemView.FindViewById<TextView>(Resource.Id.tvQuestionProduct);

                EditTextAnswer.Enabled = !disableControls;
            }

            /// <summary>
            /// Both handlers are removed before any text is set and added back at the end, so
            /// filling the field from stored or default values neither shows validation toasts nor
            /// writes back through GetAnswer.
            /// </summary>
            public void SetQuestion(SurveyQuestionItem questionItemExternal, bool flSurveyMandatory)
            {
                this.questionItem = questionItemExternal;

                EditTextAnswer.EditorAction -= EditTextAnswer_EditorAction;
                EditTextAnswer.AfterTextChanged -= EditTextAnswer_AfterTextChanged;
                EditTextAnswer.Text = string.Empty;

                TextViewQuestion.Text = questionItem.Question.DsQuestion;
                TextViewQuestionOrder.Text = $"{questionItem.Order}";

                ImageViewQuestionWarningIcon.Visibility = questionItem.Question.FlMandatory ? ViewStates.Visible : ViewStates.Invisible;
                if (questionItem.Question.AnswerType == SUR.AnswerTypes.Decimal)
                {
                    EditTextAnswer.SetFilters(new IInputFilter[] { new DecimalDigitsInputFilter(6, 3) });
                }

                // Any comma in the default value is turned into a dot for display; for example, a
                // default printed as 2,5 appears as 2.5.
                if (questionItem.Question.MtDefaultValue != null)
                {
                    this.EditTextAnswer.Text = questionItem.Question.MtDefaultValue.ToString().Replace(",", ".");
                }

                // If any stored row is valid, the first row's DsAnswer is shown; the block below
                // then replaces it whenever rows exist.
                if (questionItem.ResultDetails.Where(x => x.Valid.GetValueOrDefault()).Any())
                {
                    EditTextAnswer.Text = questionItem.ResultDetails.First().DsAnswer;
                }

                // Stored rows take precedence over the default. Numeric types show the first row's
                // MtAnswer with a comma turned into a dot, and text shows its DsAnswer.
                if (questionItem.ResultDetails.Any())
                {
                    if (questionItem.Question.AnswerType == SUR.AnswerTypes.Decimal || questionItem.Question.AnswerType == SUR.AnswerTypes.Wholenumber)
                    {
                        EditTextAnswer.Text = questionItem.ResultDetails.First().MtAnswer?.ToString().Replace(",", ".");
                    }
                    else 
                    {
                        EditTextAnswer.Text = questionItem.ResultDetails.First().DsAnswer;
                    }
                }
                else
                {
                    // With no stored row, a default value becomes a valid row at once, so an
                    // untouched question still has its default saved as the answer. The point
                    // callback here runs inside the bind and is ignored.
                    if (questionItem.Question.MtDefaultValue != null)
                    {
                        questionItem.ResultDetails.Add(new SUR.ResultDetail
                        {
                            IdQuestion = questionItem.Question.IdQuestion,
                            DsUniqueKey = Guid.NewGuid().ToString(),
                            Valid = true,
                            IdSurvey = questionItem.Question.IdSurvey,
                            MtScore = questionItem.Question.MtScore,
                            IdProduct = questionItem.Question.SurveyProduct?.IdProduct,
                            MtAnswer = questionItem.Question.MtDefaultValue
                        });
                        pointAction?.Invoke(AdapterPosition);
                    }
                }

                // The row whose position is the last one known when the holder was created offers
                // Done, and every other row offers Next. For example, with 10 rows, the holder at
                // position 9 gets Done.
                if (questionItem.Question.AnswerType == SUR.AnswerTypes.Decimal || questionItem.Question.AnswerType == SUR.AnswerTypes.Wholenumber || questionItem.Question.AnswerType == SUR.AnswerTypes.Text)
                {
                    if (itemCount == AdapterPosition + 1)
                    {
                        EditTextAnswer.SetImeActionLabel("Done", ImeAction.Done);
                        EditTextAnswer.ImeOptions = ImeAction.Done;
                    }
                    else
                    {
                        EditTextAnswer.SetImeActionLabel("Next", ImeAction.Next);
                        EditTextAnswer.ImeOptions = ImeAction.Next;
                    }
                }

                EditTextAnswer.EditorAction += EditTextAnswer_EditorAction;
                EditTextAnswer.AfterTextChanged += EditTextAnswer_AfterTextChanged;

                // Typed input is capped at maxTextLength characters.
                this.EditTextAnswer.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(maxTextLength) });
            }

            /// <summary>
            /// Every edit is validated. Only a valid value, or an empty field, is written to the
            /// result row, so an out-of-range number leaves the row at its last accepted value.
            /// </summary>
            private void EditTextAnswer_AfterTextChanged(object sender, AfterTextChangedEventArgs e)
            {
                if (IsValidAnswer())
                {
                    GetAnswer();
                }
            }

            /// <summary>
            /// Next moves focus only when the view below is a TELREVIOEditText; otherwise the keyboard
            /// is hidden.
            /// </summary>
            private void EditTextAnswer_EditorAction(object sender, TextView.EditorActionEventArgs e)
            {
                if (e.ActionId == ImeAction.Done)
                {
                    EditTextAnswer.HideKeyboard();
                    EditTextAnswer.RequestFocus(Android.Views.FocusSearchDirection.Down);
                }
                else if (e.ActionId == ImeAction.Next)
                {
                    var view_ = EditTextAnswer.FocusSearch(Android.Views.FocusSearchDirection.Down);
                    if (view_ != null && view_.GetType() == typeof(TELREVIOEditText))
                    {
                        EditTextAnswer.FocusSearch(FocusSearchDirection.Down).RequestFocus();
                    }
                    else
                    {
                        EditTextAnswer.HideKeyboard();
                    }
                }
            }

            /// <summary>
            /// Returns false when a number falls outside the question's MtMinValue to MtMaxValue
            /// range, or a text answer is longer than maxTextLength, showing a toast for each
            /// problem found. An empty or blank field counts as valid.
            /// </summary>
            private bool IsValidAnswer()
            {
                var valid = true;
                if (!string.IsNullOrWhiteSpace(EditTextAnswer.Text.Trim()))
                {
                    if (questionItem.Question.AnswerType == SUR.AnswerTypes.Decimal || questionItem.Question.AnswerType == SUR.AnswerTypes.Wholenumber)
                    {
                        // The field shows a dot as the separator, which is turned into a comma
                        // before parsing with the application's number formatter. Example: with
                        // limits 1 to 10, an entry of 12 fails the upper check, shows the
                        // more-than toast and returns false.
                        if (questionItem.Question.MtMinValue != null && EditTextAnswer.Text.Trim().Replace(".", ",").ToDecimal(ControlUtils.ApplicationDefaultNumberFormatter) < questionItem.Question.MtMinValue.Value)
                        {
                            ControlUtils.ShowToast(EditTextAnswer.Context, EditTextAnswer.Context.GetString(Resource.String.value_cannot_be_less_than).With(questionItem.Question.MtMinValue));
                            valid = false;
                        }

                        if (questionItem.Question.MtMaxValue != null && EditTextAnswer.Text.Trim().Replace(".", ",").ToDecimal(ControlUtils.ApplicationDefaultNumberFormatter) > questionItem.Question.MtMaxValue.Value)
                        {
                            ControlUtils.ShowToast(EditTextAnswer.Context, EditTextAnswer.Context.GetString(Resource.String.value_cannot_be_more_than).With(questionItem.Question.MtMaxValue));
                            valid = false;
                        }
                    }
                }

                if (questionItem.Question.AnswerType == SUR.AnswerTypes.Text
                    && !string.IsNullOrWhiteSpace(EditTextAnswer.Text.Trim()))
                {
                    // A text of exactly maxTextLength shows the warning but stays valid; only a
                    // longer text is cut back through MaxCharValidation and rejected.
                    if (EditTextAnswer.Text.Length >= maxTextLength)
                    {
                        ControlUtils.ShowToast(EditTextAnswer.Context, EditTextAnswer.Context.GetString(Resource.String.wrong_symbols_count).With(maxTextLength));
                        if (EditTextAnswer.Text.Length > maxTextLength)
                        {
                            EditTextAnswer.MaxCharValidation(maxTextLength);
                            valid = false;
                        }
                    }
                }
                return valid;
            }

            /// <summary>
            /// Writes the field into the question's first result row, creating one if there is
            /// none. A blank field keeps the row but marks it invalid and clears both answer
            /// fields; otherwise the value is parsed by type and the row is marked valid. The point
            /// callback follows in both cases.
            /// </summary>
            private void GetAnswer()
            {
                if (!questionItem.ResultDetails.Any())
                {
                    questionItem.ResultDetails.Add(new SUR.ResultDetail
                    {
                        IdQuestion = questionItem.Question.IdQuestion,
                        DsUniqueKey = Guid.NewGuid().ToString(),
                        Valid = true,
                        IdSurvey = questionItem.Question.IdSurvey,
                        MtScore = questionItem.Question.MtScore,
                        IdProduct = questionItem.Question.SurveyProduct?.IdProduct
                    });
                }

                // This holder reads and writes only the first row, so any further rows of the
                // question are left untouched.
                var resultDetail = questionItem.ResultDetails.First();

                if (string.IsNullOrWhiteSpace(EditTextAnswer.Text.Trim()))
                {
                    resultDetail.Valid = false;
                    resultDetail.MtAnswer = null;
                    resultDetail.DsAnswer = null;
                }
                else 
                {
                    if (questionItem.Question.AnswerType == SUR.AnswerTypes.Decimal)
                    {
                        // Uses the same dot-to-comma step as IsValidAnswer, so both parse the text
                        // the same way.
                        resultDetail.MtAnswer = EditTextAnswer.Text.Trim().Replace(".", ",").ToDecimal(ControlUtils.ApplicationDefaultNumberFormatter);
                    }
                    else if (questionItem.Question.AnswerType == SUR.AnswerTypes.Wholenumber)
                    {
                        // Whole numbers are parsed directly, without the separator swap.
                        resultDetail.MtAnswer = EditTextAnswer.Text.Trim().ToNullable<long>();
                    }
                    else if (questionItem.Question.AnswerType == SUR.AnswerTypes.Text)
                    {
                        resultDetail.DsAnswer = EditTextAnswer.Text.Trim();
                    }
                    resultDetail.Valid = true;
                }

                pointAction?.Invoke(AdapterPosition);
            }
        }

        /// <summary>
        /// Date question row whose answer label opens a date picker. The picked date is stored in
        /// the first result row's DtAnswer and shown as a two-digit day, short month name and
        /// four-digit year.
        /// </summary>
        public class DateSelectViewHolder : RecyclerView.ViewHolder, IQuestionItemViewHolder
        {
            private SurveyQuestionItem questionItem;
            /// <summary>
            /// Set only when a date is picked through this holder and never read from the result
            /// rows, so the picker opens on today until a date has been picked here.
            /// </summary>
            private DateTime? selectedDate;
            private static readonly string DATE_FORMAT = "dd MMM yyyy";
            private Action<int> pointAction;

            public TextView TextViewQuestion { get; set; }
            public TextView TextViewAnswer { get; set; }
            public TextView TextViewQuestionOrder { get; set; }
            public ImageView ImageViewQuestionWarningIcon { get; set; }
            public TextView TextViewQuestionCRAnswer { get; set; }
            public TextView TextViewQuestionTarget { get; set; }
            public TextView TextViewQuestionProduct { get; set; }

            public DateSelectViewHolder(View itemView, Action<int> pointAction = null, bool disableControls = false) : base(itemView)
            {
                this.pointAction = pointAction;
                TextViewQuestion = itemView.FindViewById<TextView>(Resource.Id.tvQuestion);
                TextViewAnswer = itemView.FindViewById<TextView>(Resource.Id.tvAnswer);
                TextViewQuestionOrder = itemView.FindViewById<TextView>(Resource.Id.tvQuestionOrder);
                ImageViewQuestionWarningIcon = itemView.FindViewById<ImageView>(Resource.Id.imgWarning);
                TextViewQuestionCRAnswer = itemView.FindViewById<TextView>(Resource.Id.tvQestionCRAnswer);
                TextViewQuestionTarget = itemView.FindViewById<TextView>(Resource.Id.tvQuestionTarget);
                TextViewQuestionProduct = itemView.FindViewById<TextView>(Resource.Id.tvQuestionProduct);

                TextViewAnswer.Enabled = !disableControls;
            }

            /// <summary>
            /// The answer label is cleared first so a reused holder does not keep the previous
            /// question's date; only a stored DtAnswer refills it. Removing the click handler
            /// before adding it keeps a single handler however often the holder is rebound.
            /// </summary>
            public void SetQuestion(SurveyQuestionItem questionItemExternal, bool flSurveyMandatory)
            {
                TextViewAnswer.Text = string.Empty;

                questionItem = questionItemExternal;

                TextViewQuestion.Text = questionItem.Question.DsQuestion;
                TextViewQuestionOrder.Text = questionItem.Order.ToString();

                ImageViewQuestionWarningIcon.Visibility = 
                    questionItem.Question.FlMandatory ? ViewStates.Visible : ViewStates.Invisible;

                if (questionItem.ResultDetails.Any())
                {
                    TextViewAnswer.Text = questionItem.ResultDetails.First().DtAnswer?.ToString(DATE_FORMAT);
                }

                TextViewAnswer.Click -= TextViewAnswer_Click;
                TextViewAnswer.Click += TextViewAnswer_Click;
            }

            /// <summary>
            /// Each click makes a new dialog with its own OK handler. That handler's parameter
            /// hides the field of the same name, which is why the field is written through this.
            /// </summary>
            private void TextViewAnswer_Click(object sender, EventArgs e)
            {
                var dialogFragment = new DatePickerDialog("Date Picker", 
                                                              selectedDate != null ? selectedDate.Value : DateTime.Today);

                dialogFragment.OkClicked += (ss, selectedDate) =>
                {
                    this.selectedDate = selectedDate;
                    TextViewAnswer.Text = this.selectedDate?.ToString(DATE_FORMAT);

                    // A new row is created valid; an existing row keeps its Valid value, and only
                    // its DtAnswer changes.
                    if (!questionItem.ResultDetails.Any())
                    {
                        questionItem.ResultDetails.Add(new SUR.ResultDetail
                        {
                            IdQuestion = questionItem.Question.IdQuestion,
                            DsUniqueKey = Guid.NewGuid().ToString(),
                            Valid = true,
                            IdSurvey = questionItem.Question.IdSurvey,
                            MtScore = questionItem.Question.MtScore,
                            IdProduct = questionItem.Question.SurveyProduct?.IdProduct
                        });
                    }

                    questionItem.ResultDetails.First().DtAnswer = this.selectedDate;
                    pointAction?.Invoke(AdapterPosition);
                };

                // The item's context must be an AppCompatActivity so its support fragment manager
                // can be reached.
                dialogFragment.Show(((ItemView.Context as AppCompatActivity).SupportFragmentManager), "DatePickerDialogEnd");
            }
        }

        /// <summary>
        /// Single checkbox for a checkbox question; its state is the first result row's FlAnswer, 1
        /// when ticked and 0 when not.
        /// </summary>
        public class CheckBoxViewHolder : RecyclerView.ViewHolder, IQuestionItemViewHolder
        {
            private Action<int> pointAction;
            private SurveyQuestionItem questionItem;

            public TextView TextViewQuestion { get; set; }
            public TextView TextViewQuestionOrder { get; set; }
            public ImageView ImageViewQuestionWarningIcon { get; set; }
            public CheckBox CheckBoxQuestion { get; set; }
            public TextView TextViewQuestionCRAnswer { get; set; }
            public TextView TextViewQuestionTarget { get; set; }
            public TextView TextViewQuestionProduct { get; set; }

            public CheckBoxViewHolder(View itemView, Action<int> pointAction = null, bool disableControls = false) : base(itemView)
            {
                this.pointAction = pointAction;
                TextViewQuestion = itemView.FindViewById<TextView>(Resource.Id.tvQuestion);
                TextViewQuestionOrder = itemView.FindViewById<TextView>(Resource.Id.tvQuestionOrder);
                ImageViewQuestionWarningIcon = itemView.FindViewById<ImageView>(Resource.Id.imgWarning);
                CheckBoxQuestion = itemView.FindViewById<CheckBox>(Resource.Id.chkAnswer);
                TextViewQuestionCRAnswer = itemView.FindViewById<TextView>(Resource.Id.tvQestionCRAnswer);
                TextViewQuestionTarget = itemView.FindViewById<TextView>(Resource.Id.tvQuestionTarget);
                TextViewQuestionProduct = itemView.FindViewById<TextView>(Resource.Id.tvQuestionProduct);

                CheckBoxQuestion.Enabled = !disableControls;
            }

            /// <summary>
            /// The handler is detached while the box is reset to unticked and then set from the
            /// stored row, so loading does not write back. The point callback called here runs
            /// inside the bind and is ignored.
            /// </summary>
            public void SetQuestion(SurveyQuestionItem questionItemExternal, bool flSurveyMandatory)
            {
                this.questionItem = questionItemExternal;

                CheckBoxQuestion.Visibility = ViewStates.Visible;

                TextViewQuestion.Text = questionItem.Question.DsQuestion;
                TextViewQuestionOrder.Text = questionItem.Order.ToString();
                ImageViewQuestionWarningIcon.Visibility =
                    questionItem.Question.FlMandatory ? ViewStates.Visible : ViewStates.Invisible;

                CheckBoxQuestion.CheckedChange -= CheckBoxQuestion_CheckedChange;
 
                CheckBoxQuestion.Checked = false;
                if (questionItem.ResultDetails.Any())
                {
                    CheckBoxQuestion.Checked = questionItem.ResultDetails.First().FlAnswer.ToBoolean();
                    pointAction?.Invoke(AdapterPosition);
                }
                CheckBoxQuestion.CheckedChange += CheckBoxQuestion_CheckedChange;
            }

            /// <summary>
            /// Creates a valid row on first use. Later toggles change only FlAnswer and leave Valid
            /// true, so the header total depends on FlAnswer to leave out an unticked box.
            /// </summary>
            private void CheckBoxQuestion_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
            {
                if (!questionItem.ResultDetails.Any())
                {
                    questionItem.ResultDetails.Add(new SUR.ResultDetail
                    {
                        IdQuestion = questionItem.Question.IdQuestion,
                        DsUniqueKey = Guid.NewGuid().ToString(),
                        Valid = true,
                        IdSurvey = questionItem.Question.IdSurvey,
                        MtScore = questionItem.Question.MtScore,
                        IdProduct = questionItem.Question.SurveyProduct?.IdProduct
                    });
                }

                questionItem.ResultDetails.First().FlAnswer = Convert.ToByte(e.IsChecked);
                pointAction?.Invoke(AdapterPosition);
            }
        }

        /// <summary>
        /// Photo question row. The camera button adds photos to a horizontal strip and to the first
        /// result row's photo list, and tapping a photo opens a detail screen from which photos can
        /// be deleted.
        /// </summary>
        public class PhotoViewHolder : RecyclerView.ViewHolder, IQuestionItemViewHolder
        {
            private Action<int> pointAction;
            private AddNewTaskPhotosListAdapter photoAdapter;
            /// <summary>
            /// The photos shown for the bound question. The list is sent as JSON to the detail
            /// screen and pruned when that screen reports deletions.
            /// </summary>
            private List<PhotoSliderItem> takenPhotos = new List<PhotoSliderItem>();
            /// <summary>
            /// A request code drawn once per holder and used when starting the detail screen.
            /// </summary>
            private int photoDetailRequestCode = GlobalEvents.GetNextRequestCode();

            private SurveyQuestionItem QuestionItem { get; set; }

            public TextView TextViewQuestion { get; set; }
            public TextView TextViewAddNewPhoto { get; set; }
            public RecyclerView RecyclerViewAnswerPhotos { get; set; }
            public ImageButton ImageButtonAnswerPhoto { get; set; }
            public TextView TextViewQuestionOrder { get; set; }
            public ImageView ImageViewQuestionWarningIcon { get; set; }
            public TextView TextViewQuestionCRAnswer { get; set; }
            public TextView TextViewQuestionTarget { get; set; }
            public TextView TextViewQuestionProduct { get; set; }

            /// <summary>
            /// With disableControls true, tapping a photo does nothing; the camera button handler
            /// is attached in SetQuestion either way.
            /// </summary>
            public PhotoViewHolder(View itemView, Action<int> pointAction = null, bool disableControls = false) : base(itemView)
            {
                this.pointAction = pointAction;
                TextViewQuestion = itemView.FindViewById<TextView>(Resource.Id.tvQuestion);
                TextViewAddNewPhoto = itemView.FindViewById<TextView>(Resource.Id.tvAddNewPhoto);
                RecyclerViewAnswerPhotos = itemView.FindViewById<RecyclerView>(Resource.Id.rvAnswerPhotos);
                ImageButtonAnswerPhoto = itemView.FindViewById<ImageButton>(Resource.Id.imgbAddNewPhoto);
                TextViewQuestionOrder = itemView.FindViewById<TextView>(Resource.Id.tvQuestionOrder);
                ImageViewQuestionWarningIcon = itemView.FindViewById<ImageView>(Resource.Id.imgWarning);
                TextViewQuestionCRAnswer = itemView.FindViewById<TextView>(Resource.Id.tvQestionCRAnswer);
                TextViewQuestionTarget = itemView.FindViewById<TextView>(Resource.Id.tvQuestionTarget);
                TextViewQuestionProduct = itemView.FindViewById<TextView>(Resource.Id.tvQuestionProduct);

                RecyclerViewAnswerPhotos.SetLayoutManager(new LinearLayoutManager(ItemView.Context, LinearLayoutManager.Horizontal, false));
                photoAdapter = new AddNewTaskPhotosListAdapter(false);
                RecyclerViewAnswerPhotos.SetAdapter(photoAdapter);

                if (!disableControls)
                {
                    photoAdapter.ItemClick -= PhotoAdapter_ItemClick;
                    photoAdapter.ItemClick += PhotoAdapter_ItemClick;
                }
            }

            /// <summary>
            /// Clears the strip left from a previous question before loading this question's photos
            /// from its first result row. Removing the camera click handler before adding it keeps
            /// a single handler across rebinds.
            /// </summary>
            public void SetQuestion(SurveyQuestionItem questionItemExternal, bool flSurveyMandatory)
            {
                photoAdapter.Items.Clear();
                takenPhotos.Clear();
                photoAdapter.NotifyDataSetChanged();

                QuestionItem = questionItemExternal;
                TextViewQuestion.Text = QuestionItem.Question.DsQuestion;
                TextViewQuestionOrder.Text = QuestionItem.Order.ToString();

                ImageViewQuestionWarningIcon.Visibility =
                    QuestionItem.Question.FlMandatory ? ViewStates.Visible : ViewStates.Invisible;

                if (QuestionItem.ResultDetails.Any())
                {
                    var resultDetail = QuestionItem.ResultDetails.First();
                    if (resultDetail.ResultDetailPhotos.Any())
                    {
                        GetAndSetPhotos(resultDetail);
                    }
                }

                ImageButtonAnswerPhoto.Click -= ImageButtonAnswerPhoto_Click;
                ImageButtonAnswerPhoto.Click += ImageButtonAnswerPhoto_Click;
            }

            /// <summary>
            /// Takes a photo at the size from the user's photo quality setting, falling back to the
            /// default width and height where the setting has none.
            /// </summary>
            private void ImageButtonAnswerPhoto_Click(object sender, EventArgs e)
            {
                var photoQuality = PhotoQuality.GetInstance(Global.User.IdPhotoQuality);

                var photoManager = new PhotoManager((Android.App.Activity)ItemView.Context, (photoResult) =>
                {
                    try
                    {
                        // Any result other than Ok changes nothing.
                        if (photoResult.ResultCode == Android.App.Result.Ok)
                        {
                            if (RecyclerViewAnswerPhotos.Visibility == ViewStates.Gone)
                            {
                                RecyclerViewAnswerPhotos.Visibility = ViewStates.Visible;
                            }

                            if (TextViewAddNewPhoto.Visibility == ViewStates.Visible)
                            {
                                TextViewAddNewPhoto.Visibility = ViewStates.Gone;
                            }

                            var slideritem = new PhotoSliderItem()
                            {
                                PhotoPath = photoResult.FilePath,
                                UniqueKey = photoResult.UniqueKey
                            };

                            takenPhotos.Add(slideritem);
                            photoAdapter.Add(slideritem);

                            // The photo row is linked by the photo's unique key, the same key the
                            // slider item carries, which lets deletions be matched later.
                            if (!QuestionItem.ResultDetails.Any())
                            {
                                QuestionItem.ResultDetails.Add(new SUR.ResultDetail
                                {
                                    IdQuestion = QuestionItem.Question.IdQuestion,
                                    DsUniqueKey = Guid.NewGuid().ToString(),
                                    Valid = true,
                                    IdSurvey = QuestionItem.Question.IdSurvey,
                                    MtScore = QuestionItem.Question.MtScore,
                                    IdProduct = QuestionItem.Question.SurveyProduct?.IdProduct
                                });
                            }
                            QuestionItem.ResultDetails.First().ResultDetailPhotos.Add(new SUR.ResultDetailPhoto
                            {
                                DsUniqueKey = photoResult.UniqueKey,
                                Valid = true
                            });

                            pointAction?.Invoke(AdapterPosition);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors while recording the photo are shown as a notification instead of
                        // escaping the callback.
                        ControlUtils.NotificationShow(Global.Context, ex.ToString(), "Error");
                    }
                }, (int)(photoQuality.MtWidth ?? PhotoQuality.PHOTO_QUALITY_DEFAULT_WIDTH),
                    (int)(photoQuality.MtHeight ?? PhotoQuality.PHOTO_QUALITY_DEFAULT_HEIGHT));

                photoManager.TakePhoto(ZenviRo.Droid.Library.Transfer.TransferPhotoTypes.ResultDetailPhoto);
            }  

            /// <summary>
            /// Only photos still marked valid are shown; deleted ones stay in the row with Valid
            /// false.
            /// </summary>
            private void GetAndSetPhotos(SUR.ResultDetail resultDetail)
            {
                takenPhotos.Clear();

                resultDetail.ResultDetailPhotos.Where(photo => photo.Valid.GetValueOrDefault())
                                            .ToList().ForEach(photo =>
                {
                    takenPhotos.Add(new PhotoSliderItem()
                    {
                        PhotoId = photo.IdResultDetailPhoto,
                        PhotoPath = photo.GetFilePath,
                        UniqueKey = photo.DsUniqueKey
                    });
                });

                photoAdapter.Items = takenPhotos;
                TextViewAddNewPhoto.Visibility = ViewStates.Gone;
                RecyclerViewAnswerPhotos.Visibility = ViewStates.Visible;
            }

            /// <summary>
            /// Opens the detail screen with the current photo list and waits for the next global
            /// activity result. If that result lists deleted keys, the matching photos in every
            /// result row of the question are marked invalid and removed from the strip.
            /// </summary>
            private void PhotoAdapter_ItemClick(object sender, PhotoSliderItem e)
            {
                var intent = new Intent(ItemView.Context, typeof(AddNewTaskPhotoDetailActivity));
                intent.PutExtra("PhotoSliderActivityPhotoListKey", takenPhotos.ToJsonString());
                (ItemView.Context as Android.App.Activity).StartActivityForResult(intent, photoDetailRequestCode);

                EventHandler<ActivityResultEventArgs> handler = null;
                handler = (s, args) =>
                {

                    // A result without that extra leaves the photos as they are.
                    if (args.Data?.HasExtra("PhotoSliderActivityDeletedPhotoListKey") == true)
                    {
                        var deletedPhotoKeys = args.Data.GetStringExtra("PhotoSliderActivityDeletedPhotoListKey")?.FromJsonString<List<string>>();

                        QuestionItem.ResultDetails.ForEach(resultDetail =>
                        {
                            resultDetail.ResultDetailPhotos
                                            .Where(x => deletedPhotoKeys.Contains(x.DsUniqueKey)).ToList()
                                            .ForEach(y =>
                            {
                                y.Valid = false;
                                // VrFlSent becomes true only for photos with no
                                // IdResultDetailPhoto. For example, a photo with an id keeps
                                // VrFlSent false, while a just-taken photo without one gets true.
                                y.VrFlSent = !y.IdResultDetailPhoto.HasValue;
                            });
                        });

                        takenPhotos.RemoveAll((x) => deletedPhotoKeys.Contains(x.UniqueKey));
                        photoAdapter.Items = takenPhotos;
                        // When the last photo is removed, the strip is hidden and the add-photo
                        // hint is shown again.
                        if (takenPhotos.Count == 0)
                        {
                            RecyclerViewAnswerPhotos.Visibility = ViewStates.Gone;
                            TextViewAddNewPhoto.Visibility = ViewStates.Visible;
                        }

                        pointAction?.Invoke(AdapterPosition);
                    }

                    // The handler unsubscribes after the first result it receives, whether or not
                    // that result carried deletions.
                    GlobalEvents.GlobalActivityResult -= handler;
                };

                GlobalEvents.GlobalActivityResult += handler;
            }
        }

        /// <summary>
        /// What OnBindViewHolder needs from any question holder: the shared labels for the target,
        /// previous answers and product, and SetQuestion to fill the rest.
        /// </summary>
        public interface IQuestionItemViewHolder
        {
            TextView TextViewQuestion { get; set; }
            TextView TextViewQuestionOrder { get; set; }
            ImageView ImageViewQuestionWarningIcon { get; set; }
            TextView TextViewQuestionCRAnswer { get; set; }
            TextView TextViewQuestionTarget { get; set; }
            TextView TextViewQuestionProduct { get; set; }

            void SetQuestion(SurveyQuestionItem questionItem, bool flSurveyMandator);
        }
    }
}
