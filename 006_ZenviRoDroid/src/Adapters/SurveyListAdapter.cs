/*
 * Shows surveys in a RecyclerView, grouped under category headers, with an icon for each survey
 * that shows whether it is completed, in progress or not started. UpdateAdapter turns the survey
 * list into one flat list of header rows (type 0) and survey rows (type 1). GetItemViewType reads
 * the type from each row, OnCreateViewHolder builds the matching holder, and OnBindViewHolder
 * fills it. The adapter keeps the completed and in-progress survey ids and reads them at bind
 * time. A tap on a survey row raises ItemClick with the id of the survey that row was last bound
 * to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Library;
using SUR;

namespace ZenviRo.Droid.Adapters
{
    /// <summary>
    /// Header row for one survey category; its view type 0 selects the header layout and holder.
    /// </summary>
    public class SurveyListHeaderItem : ListItem
    {
        public string Title { get; set; }

        public override int GetType()
        {
            return 0;
        }
    }

    /// <summary>
    /// Row for a single survey; its view type 1 selects the survey layout and holder.
    /// </summary>
    public class SurveyListItem : ListItem
    {
        public Survey Item { get; set; }

        public override int GetType()
        {
            return 1;
        }
    }

    public class SurveyListAdapter : RecyclerView.Adapter
    {
        List<ListItem> items = new List<ListItem>();

        /// <summary>
        /// The setter copies the given rows into the existing list instead of keeping the caller's
        /// list, so later changes to that list do not reach the adapter. A null value leaves the
        /// list empty, and NotifyDataSetChanged is raised in every case.
        /// </summary>
        public List<ListItem> Items
        {
            get
            {
                return items;
            }
            set
            {
                items.Clear();
                if (value != null)
                {
                    items.AddRange(value);
                }
                NotifyDataSetChanged();
            }
        }

        /// <summary>
        /// Ids of surveys shown with the tick icon. UpdateAdapter replaces this list, not merges
        /// into it, when it is given a non-null list.
        /// </summary>
        List<long> CompletedSurveyIds { get; set; } = new List<long>();

        List<long> OnGoingSurveyIds { get; set; } = new List<long>();

        public event EventHandler<long?> ItemClick;

        /// <summary>
        /// No notify is raised here, because UpdateAdapter is called with notifyDataSetChanged left
        /// at false.
        /// </summary>
        public SurveyListAdapter(List<Survey> surveys, List<long> completedSurveyIds = null, List<long> onGoingSurveyIds = null)
        {
            UpdateAdapter(surveys, completedSurveyIds, onGoingSurveyIds);
        }

        public override int ItemCount => Items.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            int itemType = GetItemViewType(position);

            if (itemType == 0)
            {
                var headerItemHolder = holder as SurveyHeaderItemViewHolder;
                var item = items[position] as SurveyListHeaderItem;

                headerItemHolder.TextViewSurveyCategory.Text = item.Title;
            }

            else if (itemType == 1)
            {
                var viewHolder = holder as SurveyItemViewHolder;
                var item = items[position] as SurveyListItem;

                viewHolder.IdSurvey = item.Item.IdSurvey;
                viewHolder.TextViewSurveyDescription.Text = item.Item.DsDescription;
                viewHolder.TextViewSurveyHeader.Text = item.Item.DsSurvey;
                viewHolder.TextViewSurveyQuestionCount.Text = Global.Context.GetString(Resource.String.question_count).With(item.Item.Questions.Count.ToString());
                // Invisible rather than Gone, so the warning icon keeps its layout space whether
                // or not the survey is mandatory.
                viewHolder.ImageViewSurveyWarningIcon.Visibility = item.Item.FlMandatory ? ViewStates.Visible : ViewStates.Invisible;
                // A survey that is in both id lists gets the tick, because the completed check
                // runs first. A survey with no id is looked up as 0.
                if (CompletedSurveyIds.Contains(item.Item.IdSurvey ?? 0))
                {
                    viewHolder.ImageViewSurveyIcon.SetImageResource(Resource.Drawable.tick);
                }
                else
                {
                    if (OnGoingSurveyIds.Contains(item.Item.IdSurvey ?? 0))
                    {
                        viewHolder.ImageViewSurveyIcon.SetImageResource(Resource.Drawable.pencil);
                    }
                    else
                    {
                        viewHolder.ImageViewSurveyIcon.SetImageResource(Resource.Drawable.question);
                    }
                }
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            switch (viewType)
            {
                case 0:
                    return new SurveyHeaderItemViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.SurveyHeaderCategoryItem, parent, false));
                case 1:
                    return new SurveyItemViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.SurveyItem, parent, false), idSurvey => { ItemClick?.Invoke(this, idSurvey); });
                default:
                    // Any other view type gets no holder; the row classes above only produce 0 and
                    // 1.
                    return null;
            }
        }

        /// <summary>
        /// A null id list keeps the list from the previous call. The surveys list itself is not
        /// checked for null.
        /// </summary>
        public void UpdateAdapter(List<Survey> surveys, List<long> completedSurveyIds, List<long> onGoingSurveyIds, bool notifyDataSetChanged = false)
        {
            if(completedSurveyIds != null)
            {
                CompletedSurveyIds = completedSurveyIds;
            }
            if(onGoingSurveyIds != null)
            {
                OnGoingSurveyIds = onGoingSurveyIds;
            }
            // Categories are sorted by MtDisplayOrder, then reduced to one per id, keeping the
            // first one in sorted order. GroupBy keeps groups in the order they first appear, so
            // the sort order survives. Example: surveys A (category 2, order 5), B (category 1,
            // order 1) and C (category 2) give the rows header 1, B, header 2, A, C.
            var surveyCategories = surveys.Select(x => x.SurveyCategory).OrderBy(y => y.MtDisplayOrder).GroupBy(z => z.IdSurveyCategory).Select(g => g.First()).ToList();
            // With no surveys the old rows are cleared, and a notify is raised when requested.
            if (!surveyCategories.Any())
            {
                items.Clear();
                if (notifyDataSetChanged)
                {
                    NotifyDataSetChanged();
                }
                return;
            }
            items.Clear();
            foreach (var category in surveyCategories)
            {
                items.Add(new SurveyListHeaderItem() { Title = category.DsSurveyCategory });
                // Surveys are matched on their own IdSurveyCategory and keep the order they had in
                // the input list.
                foreach (var survey in surveys.Where(x => x.IdSurveyCategory == category.IdSurveyCategory).ToList())
                {
                    items.Add(new SurveyListItem() { Item = survey });
                }
            }
            if (notifyDataSetChanged)
            {
                NotifyDataSetChanged();
            }
        }

        /// <summary>
        /// Relies on each row's int GetType override: 0 for headers and 1 for surveys.
        /// </summary>
        public override int GetItemViewType(int position)
        {
            return Items[position].GetType();
        }

        /// <summary>
        /// An Survey Category View Holder that makes it easy to assign the view object into well defined components
        /// </summary>
        internal class SurveyHeaderItemViewHolder : RecyclerView.ViewHolder
        {
            public TextView TextViewSurveyCategory { get; set; }

            public SurveyHeaderItemViewHolder(View itemView) : base(itemView)
            {
                TextViewSurveyCategory = itemView.FindViewById<TextView>(Resource.Id.TextViewSurveyCategory);
            }
        }

        /// <summary>
        /// ViewHolder Holder class uded for optimization
        /// </summary>
        internal class SurveyItemViewHolder : RecyclerView.ViewHolder
        {
            public long? IdSurvey { get; set; }
            public ImageView ImageViewSurveyIcon { get; set; }
            public TextView TextViewSurveyHeader { get; set; }
            public TextView TextViewSurveyDescription { get; set; }
            public ImageView ImageViewSurveyWarningIcon { get; set; }
            public TextView TextViewSurveyQuestionCount { get; set; }

            public SurveyItemViewHolder(View itemView, Action<long?> clickAction) : base(itemView)
            {
                ImageViewSurveyIcon = itemView.FindViewById<ImageView>(Resource.Id.ImageViewSurveyIcon);
                TextViewSurveyHeader = itemView.FindViewById<TextView>(Resource.Id.TextViewSurveyHeader);
                TextViewSurveyDescription = itemView.FindViewById<TextView>(Resource.Id.TextViewSurveyDescription);
                ImageViewSurveyWarningIcon = itemView.FindViewById<ImageView>(Resource.Id.ImageViewSurveyWarningIcon);
                TextViewSurveyQuestionCount = itemView.FindViewById<TextView>(Resource.Id.TextViewSurveyQuestionCount);
                // IdSurvey is read when the tap happens, so a recycled holder reports the survey
                // it was last bound to, not the one it was created for.
                itemView.Click += (sender, e) => clickAction(IdSurvey);
            }
        }
    }
}
