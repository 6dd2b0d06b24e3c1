/*
 * Shows one customer's equipment in a RecyclerView, grouped under headers, with an answer spinner
 * on each equipment row. The items list holds headers (type 0) and rows (type 1) in display order,
 * each with an IsVisible flag. Every position RecyclerView passes in is an index into the visible
 * subset, and that subset is rebuilt on each call. Picking an answer writes the id into the row's
 * dto and, when present, into its saved result, then sets IsDirty. FilterAdapter changes
 * visibility, and UpdateAdapter appends headers and rows.
 */
using Android.Content;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.ControlLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using SUR;

namespace ZenviRo.Droid.Adapters
{
    /// <summary>
    /// A group header. Its Id is what rows store in HeaderId.
    /// </summary>
    class EquipmentListHeaderItem : ListItem
    {
        public Int32 Id { get; set; }
        public String Title { get; set; }

        /// <summary>
        /// Returns the view-type code that GetItemViewType, OnCreateViewHolder and the filters use.
        /// 0 means header.
        /// </summary>
        public override int GetType()
        {
            return 0;
        }
    }

    /// <summary>
    /// A row. SavedItem is the previously stored result for the same IdAepEquipmentDetail, or null
    /// if none was passed in.
    /// </summary>
    class EquipmentListItem : ListItem
    {
        public SUR.ResultAepEquipment SavedItem { get; set; }
        public Int32 HeaderId { get; set; }
        public AepEquipmentDto Item { get; set; }

        public override int GetType()
        {
            return 1;
        }
    }

    public class EquipmentListAdapter : RecyclerView.Adapter
    {
        #region Internal classes

        internal class EquipmentListHeaderViewHolder : RecyclerView.ViewHolder
        {
            public TextView TextViewEquipmentListHeader { get; set; }

            public EquipmentListHeaderViewHolder(View itemView) : base(itemView)
            {
                TextViewEquipmentListHeader = itemView.FindViewById<TextView>(Resource.Id.textViewEquipmentListHeader);
            }
        }

        /// <summary>
        /// Spinner changes are re-raised as AnswerSelected, carrying the holder's current
        /// AdapterPosition and the chosen answer id.
        /// </summary>
        internal class EquipmentListViewHolder : RecyclerView.ViewHolder
        {
            public delegate void AnswerSelectedHandler(Int32 position, long? idEquipmentAnswer);
            public event AnswerSelectedHandler AnswerSelected;

            public TextView TextViewEquipmentCategory { get; set; }
            public TextView TextViewEquipmentName { get; set; }
            public TextView TextViewEquipmentPosition { get; set; }
            public TextView TextViewEquipmentDateFromTo { get; set; }
            public TELREVIOSpinner SpinnerEquipmentAnswer { get; set; }

            public EquipmentListViewHolder(View itemView) : base(itemView)
            {
                TextViewEquipmentCategory = itemView.FindViewById<TextView>(Resource.Id.textViewEquipmentCategory);
                TextViewEquipmentDateFromTo = itemView.FindViewById<TextView>(Resource.Id.textViewEquipmentDateFromTo);
                TextViewEquipmentPosition = itemView.FindViewById<TextView>(Resource.Id.textViewEquipmentPosition);
                TextViewEquipmentName = itemView.FindViewById<TextView>(Resource.Id.textViewEquipmentName);
                SpinnerEquipmentAnswer = itemView.FindViewById<TELREVIOSpinner>(Resource.Id.spinnerEquipmentAnswer);
                SpinnerEquipmentAnswer.ItemSelectedNew += SpinnerEquipmentAnswer_ItemSelectedNew;
            }

            private void SpinnerEquipmentAnswer_ItemSelectedNew(object s, AdapterView.ItemSelectedEventArgs e)
            {
                // The id is null when the spinner has no selected EquipmentAnswer.
                AnswerSelected?.Invoke(AdapterPosition, SpinnerEquipmentAnswer.SelectedItem<SUR.EquipmentAnswer>()?.IdEquipmentAnswer);
            }
        }

        #endregion

        #region Fields

        private static readonly String DATE_FORMAT = "dd/MM/yyyy";

        #endregion

        #region Properties

        /// <summary>
        /// Builds a new list on each access. It holds only rows, and hidden rows are included.
        /// </summary>
        internal List<EquipmentListItem> AepEquipmentDetails => this.items.Where(x => x.GetType() == 1).Select(x => (EquipmentListItem) x).ToList();
        /// <summary>
        /// Set by every answer selection. Nothing in this class clears it.
        /// </summary>
        public bool IsDirty { get; private set; }

        #endregion
        #region Fields

        private Context context;
        private List<ListItem> items;
        /// <summary>
        /// One instance is shared by every row's spinner.
        /// </summary>
        private GenericSpinnerAdapter<SUR.EquipmentAnswer> equipmentAnswerAdapter;

        #endregion

        public EquipmentListAdapter(Context context)
        {
            this.context = context;

            this.items = new List<ListItem>();

            // Answers whose id is null map to 0 in the spinner. Each entry is labelled with its
            // DsEquipmentAnswer.
            this.equipmentAnswerAdapter = new GenericSpinnerAdapter<SUR.EquipmentAnswer>(this.context, (r) => { return r.IdEquipmentAnswer ?? 0; }, (r) => { return r.DsEquipmentAnswer; }, this.context.GetString(Resource.String.quaneVio_Adapters_EquipmentListAdapter_Prompt));
            // All answers are loaded once, when the adapter is created.
            this.equipmentAnswerAdapter.Items.ReplaceAllExistingItems(SUR.EquipmentAnswer.RetrieveAll(), true);
        }

        /// <summary>
        /// Fills the list without notifying, since the adapter has only just been built.
        /// </summary>
        public EquipmentListAdapter(Context context, CUS.Customer customer, List<SUR.ResultAepEquipment> resultAepEquipments = null) : this(context)
        {
            this.UpdateAdapter(customer, resultAepEquipments: resultAepEquipments, notifyDataSetChanged: false);
        }

        #region RecyclerView.Adapter

        /// <summary>
        /// Counts visible items only, and that count defines the range of positions RecyclerView
        /// asks for.
        /// </summary>
        public override int ItemCount
        {
            get
            {
                return this.items.Where(x => x.IsVisible).Count();
            }
        }

        /// <summary>
        /// Looks the item up in the visible subset, the same subset GetItemViewType uses, so the
        /// item type and the holder type match.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            Int32 type = this.GetItemViewType(position);
            List<ListItem> visibleItems = this.items.Where(x => x.IsVisible).ToList();

            if (type == 0)
            {
                EquipmentListHeaderItem headerItem = visibleItems[position] as EquipmentListHeaderItem;
                (holder as EquipmentListHeaderViewHolder).TextViewEquipmentListHeader.Text = headerItem.Title;
            }
            else
            {
                EquipmentListItem AepEquipmentDetailItem = visibleItems[position] as EquipmentListItem;

                EquipmentListViewHolder viewHolder = holder as EquipmentListViewHolder;

                viewHolder.TextViewEquipmentCategory.Text = AepEquipmentDetailItem.Item.DsSurveyCategory;
                // Dates use dd/MM/yyyy. A missing date produces an empty part, so a row with no
                // end date reads as its start date followed by " - ".
                viewHolder.TextViewEquipmentDateFromTo.Text = $"{AepEquipmentDetailItem.Item.DtStart?.ToString(DATE_FORMAT)} - {AepEquipmentDetailItem.Item.DtEnd?.ToString(DATE_FORMAT)}";
                viewHolder.TextViewEquipmentName.Text = AepEquipmentDetailItem.Item.DsEquipment;
                viewHolder.TextViewEquipmentPosition.Text = AepEquipmentDetailItem.Item.DsEquipmentPosition;
                viewHolder.SpinnerEquipmentAnswer.Adapter = this.equipmentAnswerAdapter;

                // A stored answer is selected by id. Otherwise the spinner is reset to its first
                // entry, so a recycled holder does not keep the previous row's answer.
                if (AepEquipmentDetailItem.Item.SelectedIdEquipmentAnswer != null)
                {
                    viewHolder.SpinnerEquipmentAnswer.SetSelectedId<SUR.EquipmentAnswer>(AepEquipmentDetailItem.Item.SelectedIdEquipmentAnswer);
                }
                else
                {
                    viewHolder.SpinnerEquipmentAnswer.SetSelectionWithoutEvent(0);
                }

                // Holders are reused across binds. Removing the handler before adding it keeps one
                // subscription per holder, so a selection is not handled several times.
                viewHolder.AnswerSelected -= ViewHolder_AnswerSelected;
                viewHolder.AnswerSelected += ViewHolder_AnswerSelected;
            }
        }

        /// <summary>
        /// The position indexes the visible subset, so it must come from the same visibility state
        /// the row was bound with.
        /// </summary>
        private void ViewHolder_AnswerSelected(int position, long? idEquipmentAnswer)
        {
            EquipmentListItem AepEquipmentDetailItem = this.items.Where(x => x.IsVisible).ToList()[position] as EquipmentListItem;
            AepEquipmentDetailItem.Item.SelectedIdEquipmentAnswer = idEquipmentAnswer;
            if (AepEquipmentDetailItem.SavedItem != null)
            {
                // Clearing the answer stores 0 in the saved result, while the dto keeps null. Rows
                // without a saved result change only the dto.
                AepEquipmentDetailItem.SavedItem.IdEquipmentAnswer = idEquipmentAnswer ?? 0;
            }

            this.IsDirty = true;
        }

        /// <summary>
        /// View type 0 gets the header layout. Any other value gets the row layout.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            LayoutInflater inflater = LayoutInflater.From(parent.Context);

            if (viewType == 0)
            {
                return new EquipmentListHeaderViewHolder(inflater.Inflate(Resource.Layout.equipment_list_header_item, parent, false));
            }

            return new EquipmentListViewHolder(inflater.Inflate(Resource.Layout.equipment_list_item, parent, false));
        }

        /// <summary>
        /// Indexes the visible subset, not the full items list.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            return this.items.Where(x=>x.IsVisible).ToList()[position].GetType();
        }
        #endregion

        /// <summary>
        /// Adds one row for each detail of each given equipment that has no customer or belongs to
        /// idCustomer. Rows are appended after the header already added by the caller.
        /// </summary>
        private void AddItems(long? idCustomer, List<SUR.AepEquipment> aepEquipments, Int32 headerId, List<SUR.ResultAepEquipment> resultAepEquipments)
        {
            aepEquipments.ForEach(aepEquipment =>
            {
                aepEquipment.AepEquipmentDetails.ForEach(detail =>
                {
                    // For example, with idCustomer 7, details with IdCustomer null or 7 are kept
                    // and 8 is skipped. A null idCustomer keeps only details without a customer.
                    if (detail.IdCustomer == null || detail.IdCustomer.Equals(idCustomer))
                    {
                        AepEquipmentDto dto = new AepEquipmentDto();

                        dto.DsEquipment = detail.Equipment.DsEquipment;
                        dto.DsSurveyCategory = detail.Equipment.SurveyCategory.DsSurveyCategory;
                        dto.IdSurveyCategory = detail.Equipment.IdSurveyCategory;
                        dto.DsEquipmentPosition = detail.DsEquipmentPosition;
                        dto.IdAepEquipmentDetail = detail.IdAepEquipmentDetail;
                        dto.IdAepEquipment = aepEquipment.IdAepEquipment;
                        dto.IdAep = aepEquipment.IdAep;
                        dto.DtStart = detail.DtStart;
                        dto.DtEnd = detail.DtEnd;

                        // The first saved result with the same detail id is attached, and its
                        // answer preselects the row's spinner.
                        EquipmentListItem item = new EquipmentListItem { Item = dto, HeaderId = headerId, SavedItem = resultAepEquipments?.FirstOrDefault(x => x.IdAepEquipmentDetail == detail.IdAepEquipmentDetail) };
                        dto.SelectedIdEquipmentAnswer = item.SavedItem?.IdEquipmentAnswer;
                        this.items.Add(item);
                    }
                });
            });
        }

        /// <summary>
        /// A null list means no filtering on that criterion. For example, categoryIds {2} with
        /// answerIds null shows every category-2 row whatever its answer. A null inside answerIds
        /// matches unanswered rows.
        /// </summary>
        public void FilterAdapter(List<long?> categoryIds = null, List<long?> answerIds = null)
        {
            // All rows are hidden first, so rows left visible by an earlier filter do not stay
            // visible.
            this.items.Where(x => x.GetType() == 1).ToList().ForEach(y => y.IsVisible = false);

            this.items.Where(x => x.GetType() == 1).Select(x => (EquipmentListItem)x).Where(x => (categoryIds?.Contains(x.Item.IdSurveyCategory) ?? true) && (answerIds?.Contains(x.Item.SelectedIdEquipmentAnswer) ?? true)).ToList().ForEach(y => y.IsVisible = true);
            // Headers are re-evaluated last. A header stays visible only if at least one of its
            // rows (same HeaderId) is still visible.
            this.items.Where(x => x.GetType() == 0).Select(x => (EquipmentListHeaderItem)x).ToList().ForEach(header =>
            {
                header.IsVisible = this.items.Where(x => x.GetType() == 1).Select(y => (EquipmentListItem)y).Where(p => p.HeaderId == header.Id && p.IsVisible).Count() > 0;
            });

            this.NotifyDataSetChanged();
        }

        /// <summary>
        /// Creates one header per distinct DsAepEquipment, keeping the first equipment of each
        /// group for the title. Header ids are 1, 2, 3 in order of first appearance. Items are
        /// appended and existing ones are kept.
        /// </summary>
        public void UpdateAdapter(CUS.Customer customer, List<SUR.ResultAepEquipment> resultAepEquipments = null, Boolean notifyDataSetChanged = true)
        {
            List<SUR.AepEquipment> aepEquipments = customer.AepEquipments.GroupBy(x => x.DsAepEquipment).Select(y => y.First()).ToList();

            Int32 headerId = 1;
            foreach (SUR.AepEquipment item in aepEquipments)
            {
                EquipmentListHeaderItem headerItem = new EquipmentListHeaderItem
                {
                    Id = headerId++,
                    Title = item.DsAepEquipment
                };
                this.items.Add(headerItem);

                // Every equipment sharing the header's description is passed in, so rows from
                // several AepEquipment records with the same description sit under one header.
                this.AddItems(customer.IdCustomer, customer.AepEquipments.Where(x => x.DsAepEquipment.Equals(item.DsAepEquipment)).ToList(), headerItem.Id, resultAepEquipments);

            }

            if (notifyDataSetChanged)
            {
                this.NotifyDataSetChanged();
            }
        }
    }
}
