/*
 * Shows a survey for one or more AEPs in an Android RecyclerView and records the user's answers as
 * ResultAepDetail objects. UpdateAdapter loads the questions for the given AEP ids and adds a
 * header row for each AEP, followed by that AEP's questions. It gives each question item its own
 * list of the stored results that match its question, product and AEP. Each row's answer type is
 * also its view type, so OnCreateViewHolder picks a layout and holder class from it and
 * OnBindViewHolder hands the item to that holder. The holders write edits straight into the item's
 * result list, and ResultAepDetails gathers those lists from all question rows.
 */
using Android.Graphics;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Linq;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Dialogs;
using SUR;

namespace ZenviRo.Droid.Adapters
{
    /// <summary>
    /// Row count and view types come straight from items, which UpdateAdapter rebuilds.
    /// </summary>
    public class AepSurveyAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Flat row list in display order: for each AEP a header item followed by its question
        /// items. Header and question rows are both stored as AepSurveyQuestionItem, which the
        /// casts in this class rely on.
        /// </summary>
        List<SurveyQuestionBaseItem> items;

        /// <summary>
        /// Product passed to UpdateAdapter and handed to each holder on bind, so records created
        /// there carry it.
        /// </summary>
        long? IdProduct { get; set; }

        /// <summary>
        /// Questions from the last UpdateAdapter call, in the order RetrieveByIdAeps returned them;
        /// the grouping into rows follows that order.
        /// </summary>
        public List<SurveyQuestion> Questions { get; private set; }

        /// <summary>
        /// Builds a new list on each read by skipping header rows and joining the result lists of
        /// all question items in row order. Adding to the returned list does not affect the
        /// adapter, but its elements are the same objects the holders change. With no questions it
        /// is empty.
        /// </summary>
        public List<ResultAepDetail> ResultAepDetails
        {
            get { return items?.Where(x => x.AnswerType != AnswerTypes.Header).Select(y => (AepSurveyQuestionItem)y).SelectMany(p => p.ResultAepDetails).ToList() ?? new List<ResultAepDetail>(); }
        }

        /// <summary>
        /// The row list is created before the first load because UpdateAdapter clears it, and the
        /// first load runs with notification off.
        /// </summary>
        public AepSurveyAdapter(List<long> idAeps, long? idProduct, List<ResultAepDetail> resultAep)
        {
            items = new List<SurveyQuestionBaseItem>();
            this.UpdateAdapter(idAeps, idProduct, resultAep);
        }

        public override int ItemCount
        {
            get { return items.Count; }
        }

        /// <summary>
        /// The enum value of the row's AnswerType is the view type, so RecyclerView reuses a holder
        /// only for rows of the same answer type, and OnCreateViewHolder casts the value back.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            return (int)items[position].AnswerType;
        }

        /// <summary>
        /// Header rows get only the AEP id. All seven question branches make the same SetQuestion
        /// call through the shared interface, passing the adapter's product and the row's AEP id;
        /// an answer type outside them is left unbound.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            SurveyQuestionBaseItem questionBaseItem = items[position];

            AnswerTypes answerType = questionBaseItem.AnswerType;

            if (answerType == AnswerTypes.Header)
            {
                ((HeaderViewHolder)holder).SetHeader(((AepSurveyQuestionItem)questionBaseItem).IdAep);
                return;
            }

            if (answerType == AnswerTypes.SingleSelect)
            {
                ((IAepQuestionItemViewHolder)holder).SetQuestion((AepSurveyQuestionItem)questionBaseItem, IdProduct, ((AepSurveyQuestionItem)questionBaseItem).IdAep);
            }
            else if (answerType == AnswerTypes.MultiSelect)
            {
                ((IAepQuestionItemViewHolder)holder).SetQuestion((AepSurveyQuestionItem)questionBaseItem, IdProduct, ((AepSurveyQuestionItem)questionBaseItem).IdAep);
            }
            else if (answerType == AnswerTypes.Money)
            {
                ((IAepQuestionItemViewHolder)holder).SetQuestion((AepSurveyQuestionItem)questionBaseItem, IdProduct, ((AepSurveyQuestionItem)questionBaseItem).IdAep);
            }
            else if (answerType == AnswerTypes.Integer)
            {
                ((IAepQuestionItemViewHolder)holder).SetQuestion((AepSurveyQuestionItem)questionBaseItem, IdProduct, ((AepSurveyQuestionItem)questionBaseItem).IdAep);
            }
            else if (answerType == AnswerTypes.TextArea)
            {
                ((IAepQuestionItemViewHolder)holder).SetQuestion((AepSurveyQuestionItem)questionBaseItem, IdProduct, ((AepSurveyQuestionItem)questionBaseItem).IdAep);
            }
            else if (answerType == AnswerTypes.Date)
            {
                ((IAepQuestionItemViewHolder)holder).SetQuestion((AepSurveyQuestionItem)questionBaseItem, IdProduct, ((AepSurveyQuestionItem)questionBaseItem).IdAep);
            }
            else if (answerType == AnswerTypes.Bool)
            {
                ((IAepQuestionItemViewHolder)holder).SetQuestion((AepSurveyQuestionItem)questionBaseItem, IdProduct, ((AepSurveyQuestionItem)questionBaseItem).IdAep);
            }
        }

        /// <summary>
        /// Maps a view type to a row layout and holder: Money, Integer and TextArea share
        /// GenericViewHolder with different layouts, the other types have their own holder, and any
        /// other value returns null.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            AnswerTypes answerType = (AnswerTypes)viewType;

            if (answerType == AnswerTypes.Header)
            {
                return new HeaderViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.aep_survey_item_header_row, parent, false));
            }

            if (answerType == AnswerTypes.SingleSelect)
            {
                return new SingleSelectViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.aep_survey_item_single_select_row, parent, false));
            }

            if (answerType == AnswerTypes.MultiSelect)
            {
                return new MultiSelectViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.aep_survey_item_multi_select_row, parent, false));
            }

            if (answerType == AnswerTypes.Money)
            {
                return new GenericViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.aep_survey_item_money_row, parent, false));
            }

            if (answerType == AnswerTypes.Integer)
            {
                return new GenericViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.aep_survey_item_number_row, parent, false));
            }

            if (answerType == AnswerTypes.TextArea)
            {
                return new GenericViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.aep_survey_item_text_row, parent, false));
            }

            if (answerType == AnswerTypes.Date)
            {
                return new DateSelectViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.aep_survey_item_date_select_row, parent, false));
            }

            if (answerType == AnswerTypes.Bool)
            {
                return new CheckBoxViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.aep_survey_item_checkbox_row, parent, false));
            }

            return null;
        }

        /// <summary>
        /// Rebuilds items from scratch: it stores the product, reloads the questions for idAeps,
        /// then for each distinct AEP adds a header and its questions with their matching stored
        /// results. With the default false for notifyDataSetChanged, no redraw is requested here.
        /// </summary>
        public void UpdateAdapter(List<long> idAeps, long? idProduct, List<ResultAepDetail> resultAepDetails, bool notifyDataSetChanged = false)
        {
            IdProduct = idProduct;
            Questions = SurveyQuestion.RetrieveByIdAeps(idAeps: idAeps);

            items.Clear();

            // Question numbers run on across all AEPs, starting at 1, instead of restarting under
            // each header.
            int i = 1;

            // Distinct AEP ids in the order each first appears among the questions, with a null id
            // becoming 0. For example, questions with AEP ids 7, 7, 3 give [7, 3] and the rows
            // header 7, question 1, question 2, header 3, question 3.
            List<long> idAepsInView = Questions.GroupBy(x => x.IdAep).Select(g => g.First().IdAep ?? 0).ToList();

            foreach (long idAep in idAepsInView)
            {
                AepSurveyQuestionItem headerItem = new AepSurveyQuestionItem()
                {
                    IdAep = idAep,
                    AnswerType = AnswerTypes.Header
                };

                items.Add(item: headerItem);

                List<SurveyQuestion> questions = Questions.Where(x => x.IdAep == idAep)?.ToList() ?? new List<SurveyQuestion>();

                foreach (SurveyQuestion question in questions)
                {
                    // Each question gets its own new list of the stored results with the same
                    // question, product and AEP; a null resultAepDetails gives an empty list. The
                    // product test is a nullable comparison, so a null idProduct matches only
                    // results whose IdProduct is also null. The holders append to this list, which
                    // is how new answers reach ResultAepDetails.
                    AepSurveyQuestionItem item = new AepSurveyQuestionItem()
                    {
                        IdAep = question.IdAep ?? 0,
                        Question = question,
                        Order = i++,
                        ResultAepDetails = resultAepDetails?.Where(x => x.IdQuestion == question.IdQuestion && x.IdProduct == idProduct && x.IdAep == question.IdAep)?.ToList() ?? new List<ResultAepDetail>(),
                        AnswerType = question.AnswerType
                    };

                    items.Add(item: item);
                }
            }

            if (notifyDataSetChanged)
            {
                this.NotifyDataSetChanged();
            }
        }

        /// <summary>
        /// Header row showing the AEP's description.
        /// </summary>
        internal class HeaderViewHolder : RecyclerView.ViewHolder
        {
            public TextView TextViewSurveyAnswerHeader { get; set; }

            public HeaderViewHolder(View itemView) : base(itemView)
            {
                this.TextViewSurveyAnswerHeader = itemView.FindViewById<TextView>(Resource.Id.TextViewSurveyAnswerHeader);
            }

            /// <summary>
            /// Shows DsAep of the AEP looked up by id, or null text if no instance is returned.
            /// </summary>
            public void SetHeader(long idAep)
            {
                TextViewSurveyAnswerHeader.Text = SUR.Aep.GetInstance(idAep)?.DsAep;
            }
        }

        /// <summary>
        /// Single-choice question shown as a RadioGroup that is rebuilt on each bind. Picking an
        /// answer writes a record for every answer of the question: true for the chosen one and
        /// false for the others.
        /// </summary>
        internal class SingleSelectViewHolder : RecyclerView.ViewHolder, IAepQuestionItemViewHolder
        {
            public TextView TextViewQuestion { get; set; }
            public RadioGroup RadioGroupAnswers { get; set; }
            public TextView TextViewQuestionOrder { get; set; }
            public ImageView ImageViewQuestionWarningIcon { get; set; }

            /// <summary>
            /// One layout params object, full width and wrap-content height, is shared by every
            /// button this holder creates.
            /// </summary>
            private ViewGroup.LayoutParams ItemLayoutParams = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);

            /// <summary>
            /// The bound item, product and AEP are kept in fields because the change handler is a
            /// method, not a closure. A recycled holder overwrites them on each bind, so the
            /// handler always acts on the current row.
            /// </summary>
            private AepSurveyQuestionItem questionItem;
            private long? idProduct;
            private long? idAep;

            public SingleSelectViewHolder(View itemView) : base(itemView)
            {
                TextViewQuestion = itemView.FindViewById<TextView>(Resource.Id.TextViewQuestion);
                RadioGroupAnswers = itemView.FindViewById<RadioGroup>(Resource.Id.RadioGroupAnswers);
                TextViewQuestionOrder = itemView.FindViewById<TextView>(Resource.Id.TextViewQuestionOrder);
                ImageViewQuestionWarningIcon = itemView.FindViewById<ImageView>(Resource.Id.ImageViewQuestionWarningIcon);
            }

            public void SetQuestion(AepSurveyQuestionItem questionItemExternal, long? idProduct, long? idAep)
            {
                this.questionItem = questionItemExternal;

                this.idProduct = idProduct;
                this.idAep = idAep;

                // The unchecked state (the negated attribute) and the checked state map to the
                // same color, so the button tint does not change with selection.
                Color checkedColor = ItemView.Context.Resources.GetColor(Resource.Color.RadioButton);
                Android.Content.Res.ColorStateList colorStateList = new Android.Content.Res.ColorStateList(
                    new int[][] {
                        new int[] { Android.Resource.Attribute.StateChecked * (-1) },
                        new int[] { Android.Resource.Attribute.StateChecked }
                    },
                    new int[] { checkedColor, checkedColor }
                );

                this.TextViewQuestion.Text = questionItem.Question.DsQuestion;
                this.TextViewQuestionOrder.Text = questionItem.Order.ToString();

                this.ImageViewQuestionWarningIcon.Visibility = (questionItem.Question.FlMandatory) ? ViewStates.Visible : ViewStates.Invisible;

                // The old buttons are removed and the handler detached before rebuilding. The
                // Check calls below then restore the saved choice without firing the handler and
                // writing records. Detaching first also keeps a recycled holder from stacking
                // handlers.
                this.RadioGroupAnswers.RemoveAllViews();
                this.RadioGroupAnswers.CheckedChange -= RadioGroupAnswers_CheckedChange;

                foreach (SurveyAnswer answer in questionItem.Question.SurveyAnswers)
                {
                    RadioButton rbAnswer = new RadioButton(ItemView.Context);
                    rbAnswer.LayoutParameters = ItemLayoutParams;
                    rbAnswer.Text = answer.DsAnswer;
                    // The answer's IdSurveyAnswer in Tag lets the handler map a button back to its
                    // SurveyAnswer.
                    rbAnswer.Tag = answer.IdSurveyAnswer;
                    rbAnswer.SetTextColor(Color.White);

                    // ButtonTintList exists only from API level 21, so older devices keep the
                    // default button color.
                    if ((int)Android.OS.Build.VERSION.SdkInt >= 21)
                    {
                        rbAnswer.ButtonTintList = colorStateList;
                    }

                    // A stored record for this answer overrides the answer's Selected flag;
                    // without one, Selected keeps whatever value the SurveyAnswer object already
                    // holds.
                    var resultAnswer = questionItem.ResultAepDetails.FirstOrDefault(x => x.IdQuestion == answer.IdQuestion && x.IdAnswer == answer.IdAnswer);

                    if (resultAnswer != null)
                    {
                        answer.Selected = resultAnswer.FlAnswer.ToBoolean();
                    }

                    RadioGroupAnswers.AddView(rbAnswer);
                }

                // Children were added in the same order as SurveyAnswers, so child i is answer i.
                // If several answers are marked selected, each Check replaces the previous one and
                // the last wins.
                for (int i = 0; i < questionItem.Question.SurveyAnswers.Count; i++)
                {
                    if (questionItem.Question.SurveyAnswers[i].Selected)
                    {
                        this.RadioGroupAnswers.Check(RadioGroupAnswers.GetChildAt(i).Id);
                    }
                }

                // Attached only now, so from here on only user taps write records.
                this.RadioGroupAnswers.CheckedChange += RadioGroupAnswers_CheckedChange;
            }

            /// <summary>
            /// Runs over all buttons, not just the checked one: each answer's Selected becomes
            /// whether its button id equals CheckedId, and First throws if a tag matches no answer.
            /// For answers A, B and C with B picked, A and C end with FlAnswer and Valid false and
            /// VrFlSent true, while B gets FlAnswer and Valid true and VrFlSent false.
            /// </summary>
            private void RadioGroupAnswers_CheckedChange(object sender, RadioGroup.CheckedChangeEventArgs e)
            {
                for (int i = 0; i < RadioGroupAnswers.ChildCount; i++)
                {
                    RadioButton rbAnswer = RadioGroupAnswers.GetChildAt(i) as RadioButton;

                    SurveyAnswer answerItem = questionItem.Question.SurveyAnswers.First(q => q.IdSurveyAnswer == (long)rbAnswer.Tag);
                    answerItem.Selected = (rbAnswer.Id == e.CheckedId);

                    // Looks up this answer's record by IdAnswer and the question's IdQuestion. A
                    // missing record is created with a fresh GUID string as DsUniqueKey, so later
                    // taps update that record instead of adding more.
                    ResultAepDetail result = questionItem.ResultAepDetails.FirstOrDefault(x => x.IdAnswer == answerItem.IdAnswer && x.IdQuestion == questionItem.Question.IdQuestion);

                    if (result == null)
                    {
                        questionItem.ResultAepDetails.Add(new ResultAepDetail()
                        {
                            IdQuestion = questionItem.Question.IdQuestion ?? 0,
                            DsUniqueKey = Guid.NewGuid().ToString(),
                            Valid = answerItem.Selected,
                            FlAnswer = answerItem.Selected,
                            IdAnswer = answerItem.IdAnswer,
                            IdProduct = idProduct,
                            IdAep = idAep,
                            VrFlSent = !answerItem.Selected
                        });
                    }
                    else
                    {
                        result.FlAnswer = answerItem.Selected;
                        result.Valid = answerItem.Selected;
                        result.VrFlSent = !answerItem.Selected;
                    }
                }
            }
        }

        /// <summary>
        /// Multiple-choice question shown as one CheckBox per answer; each box toggles its own
        /// record, independent of the others.
        /// </summary>
        internal class MultiSelectViewHolder : RecyclerView.ViewHolder, IAepQuestionItemViewHolder
        {
            public TextView TextViewQuestion { get; set; }
            public LinearLayout LinearLayoutAnswers { get; set; }
            public TextView TextViewQuestionOrder { get; set; }
            public ImageView ImageViewQuestionWarningIcon { get; set; }

            private ViewGroup.LayoutParams ItemLayoutParams = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);

            public MultiSelectViewHolder(View itemView) : base(itemView)
            {
                TextViewQuestion = itemView.FindViewById<TextView>(Resource.Id.TextViewQuestion);
                LinearLayoutAnswers = itemView.FindViewById<LinearLayout>(Resource.Id.LinearLayoutAnswers);
                TextViewQuestionOrder = itemView.FindViewById<TextView>(Resource.Id.TextViewQuestionOrder);
                ImageViewQuestionWarningIcon = itemView.FindViewById<ImageView>(Resource.Id.ImageViewQuestionWarningIcon);
            }

            /// <summary>
            /// Nothing is kept in fields here: each checkbox's handler is a lambda that captures
            /// this call's questionItem, product, AEP and that checkbox. The old checkboxes and
            /// their handlers are dropped by RemoveAllViews on the next bind.
            /// </summary>
            public void SetQuestion(AepSurveyQuestionItem questionItem, long? idProduct, long? idAep)
            {
                Color checkedColor = ItemView.Context.Resources.GetColor(Resource.Color.RadioButton);
                Android.Content.Res.ColorStateList colorStateList = new Android.Content.Res.ColorStateList(
                    new int[][] {
                        new int[] { Android.Resource.Attribute.StateChecked * (-1) },
                        new int[] { Android.Resource.Attribute.StateChecked }
                    },
                    new int[] { checkedColor, checkedColor }
                );

                this.TextViewQuestion.Text = questionItem.Question.DsQuestion;
                this.TextViewQuestionOrder.Text = questionItem.Order.ToString();

                this.ImageViewQuestionWarningIcon.Visibility = (questionItem.Question.FlMandatory) ? ViewStates.Visible : ViewStates.Invisible;

                this.LinearLayoutAnswers.RemoveAllViews();

                foreach (SurveyAnswer answer in questionItem.Question.SurveyAnswers)
                {
                    CheckBox chkAnswer = new CheckBox(ItemView.Context);
                    chkAnswer.LayoutParameters = ItemLayoutParams;
                    chkAnswer.Text = answer.DsAnswer;
                    // Same tag-to-answer mapping as the single-select holder. Checked is set from
                    // Selected here, before the handler is attached, so this assignment writes
                    // nothing.
                    chkAnswer.Tag = answer.IdSurveyAnswer;
                    chkAnswer.Checked = answer.Selected;
                    chkAnswer.SetTextColor(Color.White);

                    if ((int)Android.OS.Build.VERSION.SdkInt >= 21)
                    {
                        chkAnswer.ButtonTintList = colorStateList;
                    }

                    // Creates a record for this answer the first time the box is toggled, then
                    // keeps FlAnswer and Valid equal to the box state and VrFlSent its opposite.
                    chkAnswer.CheckedChange += (object s, CompoundButton.CheckedChangeEventArgs e) => 
                    {
                        SurveyAnswer answerItem = questionItem.Question.SurveyAnswers.First(q => q.IdSurveyAnswer == (long)chkAnswer.Tag);
                        answerItem.Selected = e.IsChecked;

                        ResultAepDetail result = questionItem.ResultAepDetails.FirstOrDefault(x => x.IdQuestion == answerItem.IdQuestion && x.IdAnswer == answerItem.IdAnswer);

                        if (result == null)
                        {
                            questionItem.ResultAepDetails.Add(new ResultAepDetail()
                            {
                                IdQuestion = questionItem.Question.IdQuestion ?? 0,
                                DsUniqueKey = Guid.NewGuid().ToString(),
                                Valid = e.IsChecked,
                                FlAnswer = e.IsChecked,
                                IdAnswer = answerItem.IdAnswer,
                                IdProduct = idProduct,
                                IdAep = idAep,
                                VrFlSent = !e.IsChecked
                            });
                        }
                        else
                        {
                            result.FlAnswer = e.IsChecked;
                            result.Valid = e.IsChecked;
                            result.VrFlSent = !e.IsChecked;
                        }
                    };

                    // A stored record overrides the answer's Selected flag and the box. Because
                    // the handler is already attached, this Checked assignment fires it when the
                    // value differs from the one set above, and the handler rewrites that record's
                    // FlAnswer, Valid and VrFlSent from the same value.
                    var resultAnswer = questionItem.ResultAepDetails.FirstOrDefault(x => x.IdQuestion == answer.IdQuestion && x.IdAnswer == answer.IdAnswer);

                    if (resultAnswer != null)
                    {
                        answer.Selected = resultAnswer.FlAnswer.ToBoolean();
                        chkAnswer.Checked = answer.Selected;
                    }

                    this.LinearLayoutAnswers.AddView(chkAnswer);
                }
            }
        }

        /// <summary>
        /// Free-entry question for the Money, Integer and TextArea types, all sharing one EditText.
        /// The value is saved only when the field loses focus, into the first record of the item's
        /// result list.
        /// </summary>
        internal class GenericViewHolder : RecyclerView.ViewHolder, IAepQuestionItemViewHolder
        {
            public TextView TextViewQuestion { get; set; }
            public EditText EditTextAnswer { get; set; }
            public TextView TextViewQuestionOrder { get; set; }
            public ImageView ImageViewQuestionWarningIcon { get; set; }

            /// <summary>
            /// Kept in fields so the focus and editor handlers, which are methods, act on whichever
            /// row is bound now.
            /// </summary>
            private AepSurveyQuestionItem questionItem;
            private long? idProduct;
            private long? idAep;

            public GenericViewHolder(View itemView) : base(itemView)
            {
                TextViewQuestion = itemView.FindViewById<TextView>(Resource.Id.TextViewQuestion);
                EditTextAnswer = itemView.FindViewById<EditText>(Resource.Id.EditTextAnswer);
                TextViewQuestionOrder = itemView.FindViewById<TextView>(Resource.Id.TextViewQuestionOrder);
                ImageViewQuestionWarningIcon = itemView.FindViewById<ImageView>(Resource.Id.ImageViewQuestionWarningIcon);
            }

            public void SetQuestion(AepSurveyQuestionItem questionItemExternal, long? idProduct, long? idAep)
            {
                this.questionItem = questionItemExternal;

                this.idProduct = idProduct;
                this.idAep = idAep;

                this.TextViewQuestion.Text = questionItem.Question.DsQuestion;
                this.TextViewQuestionOrder.Text = questionItem.Order.ToString();

                this.ImageViewQuestionWarningIcon.Visibility = (questionItem.Question.FlMandatory) ? ViewStates.Visible : ViewStates.Invisible;

                // Handlers are detached before the text is reset and attached again at the end, so
                // a recycled holder keeps one subscription of each.
                this.EditTextAnswer.FocusChange -= EditTextAnswer_FocusChange;
                this.EditTextAnswer.EditorAction -= EditTextAnswer_EditorAction;

                // Because the view type is the answer type, a holder created for the money layout
                // is only bound to Money items, so this filter is never carried onto Integer or
                // TextArea rows.
                if (questionItem.Question.AnswerType == AnswerTypes.Money)
                {
                    this.EditTextAnswer.SetFilters(new IInputFilter[] { new DecimalDigitsInputFilter(6, 3) });
                }

                // Text is set in rising priority: empty, then the question's default with commas
                // shown as dots, then the stored answer. Whenever any record exists, the block
                // after next sets the text last.
                this.EditTextAnswer.Text = string.Empty;

                if (questionItem.Question.MtDefaultValue != null)
                {
                    EditTextAnswer.Text = questionItem.Question.MtDefaultValue.ToString().Replace(",", ".");
                }

                if (questionItem.ResultAepDetails.Where(x => x.Valid).Any())
                {
                    this.EditTextAnswer.Text = questionItem.ResultAepDetails.First().DsAnswer;
                }

                // Shows the first stored record. Numeric types show MtAnswer with commas turned
                // into dots, so 12,5 shows as 12.5, and a null MtAnswer gives null text. TextArea
                // shows DsAnswer.
                if (questionItem.ResultAepDetails.Any())
                {
                    if (questionItem.Question.AnswerType == AnswerTypes.Money || questionItem.Question.AnswerType == AnswerTypes.Integer)
                    {
                        this.EditTextAnswer.Text = questionItem.ResultAepDetails.First().MtAnswer?.ToString().Replace(",", ".");
                    }
                    else
                    {
                        this.EditTextAnswer.Text = questionItem.ResultAepDetails.First().DsAnswer;
                    }
                }

                this.EditTextAnswer.FocusChange += EditTextAnswer_FocusChange;
                this.EditTextAnswer.EditorAction += EditTextAnswer_EditorAction;
            }

            /// <summary>
            /// Any editor action, such as the keyboard's done key, only hides the keyboard; the
            /// answer is saved by the focus handler.
            /// </summary>
            private void EditTextAnswer_EditorAction(object sender, TextView.EditorActionEventArgs e)
            {
                this.EditTextAnswer.HideKeyboard();
            }

            /// <summary>
            /// Acts only when focus is lost. For numeric types the text is parsed after turning
            /// dots into commas, using the application's number format (the reverse of how it is
            /// displayed), and checked against MtMinValue and MtMaxValue. An out-of-range value
            /// shows a toast and returns before anything is saved, so the record keeps its previous
            /// value; for example, 3.5 with a minimum of 5 is rejected.
            /// </summary>
            private void EditTextAnswer_FocusChange(object sender, View.FocusChangeEventArgs e)
            {
                if (e.HasFocus == false)
                {
                    if (!string.IsNullOrWhiteSpace(EditTextAnswer.Text.Trim()))
                    {
                        if (questionItem.Question.AnswerType == AnswerTypes.Money || questionItem.Question.AnswerType == AnswerTypes.Integer)
                        {
                            if (questionItem.Question.MtMinValue != null && EditTextAnswer.Text.Trim().Replace(".", ",").ToDecimal(ControlUtils.ApplicationDefaultNumberFormatter) < questionItem.Question.MtMinValue)
                            {
                                EditTextAnswer.Context.ShowToast(EditTextAnswer.Context.GetString(Resource.String.text_question_max_min_valid_within_range_min_value_error_message).With(questionItem.Question.MtMinValue));
                                return;
                            }

                            if (questionItem.Question.MtMaxValue != null && EditTextAnswer.Text.Trim().Replace(".", ",").ToDecimal(ControlUtils.ApplicationDefaultNumberFormatter) > questionItem.Question.MtMaxValue)
                            {
                                EditTextAnswer.Context.ShowToast(EditTextAnswer.Context.GetString(Resource.String.text_question_max_min_valid_within_range_max_value_error_message).With(questionItem.Question.MtMaxValue));
                                return;
                            }
                        }
                    }

                    // The first save creates the record; every later save updates the first record
                    // in the list.
                    if (!questionItem.ResultAepDetails.Any())
                    {
                        questionItem.ResultAepDetails.Add(new ResultAepDetail()
                        {
                            IdQuestion = questionItem.Question.IdQuestion ?? 0,
                            DsUniqueKey = Guid.NewGuid().ToString(),
                            Valid = true,
                            IdProduct = idProduct,
                            IdAep = idAep,
                            VrFlSent = false
                        });
                    }

                    var resultAepDetail = questionItem.ResultAepDetails.First();

                    // Clearing the field keeps the record but marks it invalid, with no value and
                    // VrFlSent true.
                    if (string.IsNullOrWhiteSpace(EditTextAnswer.Text.Trim()))
                    {
                        resultAepDetail.Valid = false;
                        resultAepDetail.MtAnswer = null;
                        resultAepDetail.DsAnswer = null;
                        resultAepDetail.VrFlSent = true;
                    }
                    else
                    {
                        // Money is parsed as a decimal in the application's format, Integer goes
                        // through ToInt64 and is stored as a decimal, and TextArea is stored as
                        // trimmed text; Valid then becomes true and VrFlSent false.
                        if (questionItem.Question.AnswerType == AnswerTypes.Money)
                        {
                            resultAepDetail.MtAnswer = EditTextAnswer.Text.Trim().Replace(".", ",").ToDecimal(ControlUtils.ApplicationDefaultNumberFormatter);
                        }
                        else if (questionItem.Question.AnswerType == AnswerTypes.Integer)
                        {
                            resultAepDetail.MtAnswer = (decimal)EditTextAnswer.Text.Trim().ToInt64();
                        }
                        else if (questionItem.Question.AnswerType == AnswerTypes.TextArea)
                        {
                            resultAepDetail.DsAnswer = EditTextAnswer.Text.Trim();
                        }

                        resultAepDetail.Valid = true;
                        resultAepDetail.VrFlSent = false;
                    }
                }
            }
        }

        /// <summary>
        /// Date question: tapping the answer text opens a date picker, and confirming writes the
        /// date into the first record of the item's result list.
        /// </summary>
        internal class DateSelectViewHolder : RecyclerView.ViewHolder, IAepQuestionItemViewHolder
        {
            public TextView TextViewQuestion { get; set; }
            public TextView TextViewAnswer { get; set; }
            public TextView TextViewQuestionOrder { get; set; }
            public ImageView ImageViewQuestionWarningIcon { get; set; }

            /// <summary>
            /// Used both for stored dates and for picked ones, and formatted with the current
            /// culture's month names.
            /// </summary>
            private static readonly string DATE_FORMAT = "dd MMM yyyy";

            private AepSurveyQuestionItem questionItem;
            private long? idProduct;
            private long? idAep;

            /// <summary>
            /// Set only by the picker's OK callback and not reset on bind; it decides which date
            /// the picker opens on.
            /// </summary>
            private DateTime? selectedDate;

            public DateSelectViewHolder(View itemView) : base(itemView)
            {
                TextViewQuestion = itemView.FindViewById<TextView>(Resource.Id.TextViewQuestion);
                TextViewAnswer = itemView.FindViewById<TextView>(Resource.Id.TextViewAnswer);
                TextViewQuestionOrder = itemView.FindViewById<TextView>(Resource.Id.TextViewQuestionOrder);
                ImageViewQuestionWarningIcon = itemView.FindViewById<ImageView>(Resource.Id.ImageViewQuestionWarningIcon);
            }

            /// <summary>
            /// Shows the first stored record's DtAnswer, or empty text when there is no record or
            /// no date.
            /// </summary>
            public void SetQuestion(AepSurveyQuestionItem questionItemExternal, long? idProduct, long? idAep)
            {
                this.questionItem = questionItemExternal;

                this.idProduct = idProduct;
                this.idAep = idAep;

                this.TextViewQuestion.Text = questionItem.Question.DsQuestion;
                this.TextViewQuestionOrder.Text = questionItem.Order.ToString();

                this.ImageViewQuestionWarningIcon.Visibility = (questionItem.Question.FlMandatory) ? ViewStates.Visible : ViewStates.Invisible;

                this.TextViewAnswer.Text = string.Empty;

                if (questionItem.ResultAepDetails.Any())
                {
                    this.TextViewAnswer.Text = questionItem.ResultAepDetails.First().DtAnswer?.ToString(DATE_FORMAT);
                }

                // Detach, then attach, so a recycled holder has exactly one click handler.
                TextViewAnswer.Click -= TextViewAnswer_Click;
                TextViewAnswer.Click += TextViewAnswer_Click;
            }

            private void TextViewAnswer_Click(object sender, EventArgs e)
            {
                // Opens on the last date picked in this holder, or on today when none has been
                // picked.
                DatePickerDialog dialog = new DatePickerDialog("Date Picker", selectedDate.HasValue ? selectedDate.Value : DateTime.Today);

                // The lambda's selectedDate parameter shadows the field, so "this." is needed to
                // store it. A record is created on the first pick; later picks write only DtAnswer
                // and leave Valid and VrFlSent as they are.
                dialog.OkClicked += (ss, selectedDate) =>
                {
                    this.selectedDate = selectedDate;
                    this.TextViewAnswer.Text = this.selectedDate?.ToString(DATE_FORMAT);

                    if (!questionItem.ResultAepDetails.Any())
                    {
                        questionItem.ResultAepDetails.Add(new ResultAepDetail()
                        {
                            IdQuestion = questionItem.Question.IdQuestion ?? 0,
                            DsUniqueKey = Guid.NewGuid().ToString(),
                            Valid = true,
                            IdProduct = idProduct,
                            IdAep = idAep,
                            VrFlSent = false
                        });
                    }

                    questionItem.ResultAepDetails.First().DtAnswer = this.selectedDate;
                };

                // The "as" cast gives null unless the row's context is an AppCompatActivity, so
                // this holder works only inside one.
                dialog.Show((ItemView.Context as AppCompatActivity).SupportFragmentManager, "DatePickerDialogEnd");
            }
        }

        /// <summary>
        /// Yes/no question bound to a single CheckBox whose state goes into FlAnswer of the item's
        /// first record.
        /// </summary>
        internal class CheckBoxViewHolder : RecyclerView.ViewHolder, IAepQuestionItemViewHolder
        {
            public TextView TextViewQuestion { get; set; }
            public TextView TextViewQuestionOrder { get; set; }
            public ImageView ImageViewQuestionWarningIcon { get; set; }
            public CheckBox CheckBoxQuestion { get; set; }

            private AepSurveyQuestionItem questionItem;
            private long? idProduct;
            private long? idAep;

            public CheckBoxViewHolder(View itemView) : base(itemView)
            {
                TextViewQuestion = itemView.FindViewById<TextView>(Resource.Id.TextViewQuestion);
                TextViewQuestionOrder = itemView.FindViewById<TextView>(Resource.Id.TextViewQuestionOrder);
                ImageViewQuestionWarningIcon = itemView.FindViewById<ImageView>(Resource.Id.ImageViewQuestionWarningIcon);
                CheckBoxQuestion = itemView.FindViewById<CheckBox>(Resource.Id.CheckBoxQuestion);
            }

            public void SetQuestion(AepSurveyQuestionItem questionItemExternal, long? idProduct, long? idAep)
            {
                this.questionItem = questionItemExternal;

                this.idProduct = idProduct;
                this.idAep = idAep;

                this.CheckBoxQuestion.Visibility = ViewStates.Visible;

                this.TextViewQuestion.Text = questionItem.Question.DsQuestion;
                this.TextViewQuestionOrder.Text = questionItem.Order.ToString();

                this.ImageViewQuestionWarningIcon.Visibility = (questionItem.Question.FlMandatory) ? ViewStates.Visible : ViewStates.Invisible;

                // The handler is detached while the box is reset to unchecked and then restored
                // from the first record, where a null FlAnswer counts as false, so binding never
                // writes a record.
                this.CheckBoxQuestion.CheckedChange -= CheckBoxQuestion_CheckedChange;
                this.CheckBoxQuestion.Checked = false;

                if (questionItem.ResultAepDetails.Any())
                {
                    this.CheckBoxQuestion.Checked = questionItem.ResultAepDetails.First().FlAnswer.GetValueOrDefault();
                }

                this.CheckBoxQuestion.CheckedChange += CheckBoxQuestion_CheckedChange;
            }

            /// <summary>
            /// Creates a record on the first toggle, then stores the box state as FlAnswer; Valid
            /// and VrFlSent of an existing record are left unchanged.
            /// </summary>
            private void CheckBoxQuestion_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
            {
                if (!questionItem.ResultAepDetails.Any())
                {
                    questionItem.ResultAepDetails.Add(new ResultAepDetail()
                    {
                        IdQuestion = questionItem.Question.IdQuestion ?? 0,
                        DsUniqueKey = Guid.NewGuid().ToString(),
                        Valid = true,
                        IdProduct = idProduct,
                        IdAep = idAep,
                        VrFlSent = false
                    });
                }

                questionItem.ResultAepDetails.First().FlAnswer = e.IsChecked;
            }
        }

        /// <summary>
        /// Contract shared by all question holders, which lets OnBindViewHolder bind every
        /// non-header row through one SetQuestion call; HeaderViewHolder does not implement it.
        /// </summary>
        internal interface IAepQuestionItemViewHolder
        {
            TextView TextViewQuestion { get; set; }
            TextView TextViewQuestionOrder { get; set; }
            ImageView ImageViewQuestionWarningIcon { get; set; }

            void SetQuestion(AepSurveyQuestionItem questionItem, long? idProduct, long? idAep);
        }
    }
}
