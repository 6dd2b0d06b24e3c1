/*
 * Groups planograms under survey-category headers. Each planogram row shows its date range, a
 * status icon taken from the completed and ongoing id lists, and a title text chosen by whether
 * the planogram has an AEP id. Rows reuse the ListItem base through PlanogramListHeaderItem and
 * PlanogramListItem. GetItemViewType returns their type constant, and headers are told apart by
 * comparing it with ListItemType.Header cast to int, so the two values have to agree.
 * UpdateAdapter rebuilds the rows and redraws, and row taps are raised as the planogram.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.Content.PM;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SUR;


namespace ZenviRo.Droid.Adapters
{
    public class PlanogramListAdapter : RecyclerView.Adapter
    {
        public event EventHandler<AepPlanogram> ItemClick;

        List<ListItem> items;
        /// <summary>
        /// Both lists start empty, so every planogram shows the not-entered icon until ids are
        /// supplied.
        /// </summary>
        List<long> CompletedAepPlanogramSurveyIds { get; set; } = new List<long>();
        List<long> OnGoingAepPlanogramSurveyIds { get; set; } = new List<long>();

        private static readonly string DATE_FORMAT = "dd/MM/yyyy";

        public PlanogramListAdapter(List<AepPlanogram> planograms, List<long> completedAepPlanogramIds = null,
            List<long> onGoingAepPlanogramSurveyIds = null)
        {
            items = new List<ListItem>();
            UpdateAdapter(planograms, completedAepPlanogramIds, onGoingAepPlanogramSurveyIds);
        }

        public void UpdateAdapter(List<AepPlanogram> planograms, List<long> completedAepPlanogramIds, List<long> onGoingAepPlanogramSurveyIds)
        {
            items.Clear();

            // A null argument keeps the list from the previous call instead of clearing it.
            // Statuses are reset only by passing an empty list.
            if (completedAepPlanogramIds != null)
            {
                CompletedAepPlanogramSurveyIds = completedAepPlanogramIds;
            }

            if (onGoingAepPlanogramSurveyIds != null)
            {
                OnGoingAepPlanogramSurveyIds = onGoingAepPlanogramSurveyIds;
            }

            // Each distinct category gets one header, ordered by MtDisplayOrder; a category with
            // order 1 is listed before one with order 2. Distinct compares the category objects by
            // their default equality.
            planograms.Select(x => x.SurveyCategory).Distinct().OrderBy(y => y.MtDisplayOrder).ToList()
            .ForEach(category =>
            {
                items.Add(new PlanogramListHeaderItem
                {
                    Title = category.DsSurveyCategory
                });

                // Planograms are matched to a header by IdSurveyCategory and keep their input
                // order under it.
                planograms.Where(x => x.IdSurveyCategory == category.IdSurveyCategory).ToList()
                .ForEach(planogram =>
                {
                    items.Add(new PlanogramListItem
                    {
                        Item = planogram
                    });
                });
            });

            NotifyDataSetChanged();
        }

        public override int ItemCount => items.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // Header rows only get their title and skip the planogram binding below.
            if (GetItemViewType(position) == (int)ListItemType.Header)
            {
                var headerItem = items[position] as PlanogramListHeaderItem;
                (holder as PlanogramListHeaderViewHolder).TextViewPlanogramListHeader.Text = headerItem.Title;
                return;
            }

            var item = items[position] as PlanogramListItem;
            var itemHolder = holder as PlanogramListViewHolder;
            // A missing start or end date prints as empty, leaving just the " - " separator on
            // that side.
            itemHolder.TextViewPlanogramStartEndDate.Text = $"{item.Item.DtStart?.ToString(DATE_FORMAT)} - {item.Item.DtEnd?.ToString(DATE_FORMAT)}";

            // Completed is checked before ongoing, so an id in both lists shows the success icon.
            // A null id is looked up as 0.
            if (CompletedAepPlanogramSurveyIds.Contains(item.Item.IdAepPlanogram ?? 0))
            {
                itemHolder.ImageViewAepPlanogramStatus.SetImageResource(Resource.Drawable.ic_success_32);
            }
            else if (OnGoingAepPlanogramSurveyIds.Contains(item.Item.IdAepPlanogram ?? 0))
            {
                itemHolder.ImageViewAepPlanogramStatus.SetImageResource(Resource.Drawable.ic_entered_32);
            }
            else
            {
                itemHolder.ImageViewAepPlanogramStatus.SetImageResource(Resource.Drawable.ic_not_entered32);
            }

            // A planogram with an AEP id gets the text_planogram title; one without gets
            // text_non_aep_planogram.
            if (item.Item.IdAep.HasValue)
            {
                itemHolder.TextViewPlanogramNameTitle.Text = itemHolder.TextViewPlanogramName.Context.GetString(Resource.String.text_planogram);
            }
            else
            {
                itemHolder.TextViewPlanogramNameTitle.Text = itemHolder.TextViewPlanogramName.Context.GetString(Resource.String.text_non_aep_planogram);
            }

            itemHolder.TextViewPlanogramName.Text = item.Item.DsAepPlanogram;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);
            if (viewType == (int) ListItemType.Header)
            {
                var headerViewModel = new PlanogramListHeaderViewHolder(inflater.Inflate(Resource.Layout.item_planogram_header, parent, false));
                return headerViewModel;
            }

            var viewHolder = new PlanogramListViewHolder(inflater.Inflate(Resource.Layout.item_planogram, parent, false));
            // Positions below 0 (no current position) are ignored. This holder is only created for
            // non-header rows, so the cast finds a PlanogramListItem.
            viewHolder.ItemClick += (s, e) => { if (e >= 0) ItemClick?.Invoke(s, (items[e] as PlanogramListItem)?.Item); };
            return viewHolder;
        }

        public override int GetItemViewType(int position)
        {
            return items[position].GetType();
        }

        internal class PlanogramListHeaderViewHolder : RecyclerView.ViewHolder
        {
            public TextView TextViewPlanogramListHeader { get; set; }

            public PlanogramListHeaderViewHolder(View itemView) : base(itemView)
            {
                TextViewPlanogramListHeader = itemView.FindViewById<TextView>(Resource.Id.text_view_planogram_list_header);
            }
        }

        internal class PlanogramListViewHolder : RecyclerView.ViewHolder
        {
            public event EventHandler<int> ItemClick;

            public TextView TextViewPlanogramName { get; set; }
            public TextView TextViewPlanogramNameTitle { get; set; }
            public TextView TextViewPlanogramStartEndDate { get; set; }
            public ImageView ImageViewAepPlanogramStatus { get; set; }

            public PlanogramListViewHolder(View itemView) : base(itemView)
            {
                TextViewPlanogramName = itemView.FindViewById<TextView>(Resource.Id.text_view_planogram_name);
                TextViewPlanogramNameTitle = itemView.FindViewById<TextView>(Resource.Id.text_view_planogram_name_title);
                TextViewPlanogramStartEndDate = itemView.FindViewById<TextView>(Resource.Id.text_view_planogram_name_date);
                ImageViewAepPlanogramStatus = itemView.FindViewById<ImageView>(Resource.Id.image_view_planogram_item_status);

                // The position is read at click time, so it follows rows that move after binding.
                itemView.Click += (s, e) => ItemClick?.Invoke(s, base.AdapterPosition);
            }
        }
    }
}
