/*
 * Shows AEPs grouped under survey category headers in a RecyclerView. UpdateAdapter flattens the
 * AEP list into one list of ListItem rows: a header, followed by that category's AEPs. The GetType
 * code of each row (0 header, 1 AEP) serves as its view type, which picks both the holder that is
 * created and the binding branch. Only AEP rows react to taps, and they report the AEP id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace ZenviRo.Droid.Adapters
{
    public class AepListItemHeader : ListItem
    {
        public long? Id { get; set; }
        public string Title { get; set; }

        /// <summary>
        /// The code returned here is used directly as the RecyclerView view type.
        /// </summary>
        public override int GetType()
        {
            return 0; // HEADER
        }
    }

    public class AepListItem : ListItem
    {
        public long? Id { get; set; }
        /// <summary>
        /// Copied from the AEP's category; the adapter places rows by their order in the list, not
        /// by this id.
        /// </summary>
        public long? HeaderId { get; set; }
        public string AepName { get; set; }
        public string StartEndDate { get; set; }
        public override int GetType()
        {
            return 1; // ITEM
        }
    }

    public class AepListAdapter : RecyclerView.Adapter
    {
        private static readonly string DATE_FORMAT = "dd/MM/yyyy";

        private List<ListItem> items;
        public event EventHandler<long?> ItemClick;

        public List<ListItem> Items
        {
            get => items;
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

        public AepListAdapter()
        {
            items = new List<ListItem>();
        }

        /// <summary>
        /// Fills the rows without notifying, since no RecyclerView observes a newly built adapter
        /// yet.
        /// </summary>
        public AepListAdapter(List<SUR.Aep> aeps) : this()
        {
            UpdateAdapter(aeps);
        }

        public void UpdateAdapter(List<SUR.Aep> aeps, bool notifyDataSetChanged = false)
        {
            items.Clear();

            // Keeps one representative AEP per category. AEPs without a category share key 0, the
            // first AEP of each group supplies the header id and title, and groups sort by the
            // category's display order, with a null order sorting first.
            foreach(var group in aeps.GroupBy(x => x.IdSurveyCategory ?? 0).Select(y => y.First()).OrderBy(p => p.SurveyCategory?.MtDisplayOrder).ToList())
            {
                items.Add(new AepListItemHeader
                {
                    Id = group.IdSurveyCategory,
                    Title = group.SurveyCategory?.DsSurveyCategory
                });

                // Uses nullable equality, so when the representative has no category, every AEP
                // without one is listed under that header.
                foreach(var item in aeps.Where(x => x.IdSurveyCategory == group.IdSurveyCategory))
                {
                    items.Add(new AepListItem
                    {
                        Id = item.IdAep,
                        HeaderId = item.IdSurveyCategory,
                        AepName = item.DsAep,
                        StartEndDate = string.Format("{0} - {1}", item.DtStart?.ToString(DATE_FORMAT), item.DtEnd?.ToString(DATE_FORMAT))
                    });
                }
            }

            // Callers that change a list already on screen must pass true, or the RecyclerView
            // keeps showing the old rows.
            if (notifyDataSetChanged)
            {
                NotifyDataSetChanged();
            }
        }

        public override int ItemCount => items.Count;

        public override int GetItemViewType(int position)
        {
            return items[position].GetType();
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // Code 0 means a header row; any other code is bound as an AEP row.
            if (GetItemViewType(position) == 0) // HEADER
            {
                AepListHeaderItemViewHolder itemHolder = holder as AepListHeaderItemViewHolder;
                AepListItemHeader item = items[position] as AepListItemHeader;
                itemHolder.TextViewAepCategory.Text = item.Title;
            }
            else // ITEM
            {
                AepListItemViewHolder itemHolder = holder as AepListItemViewHolder;
                AepListItem item = items[position] as AepListItem;
                itemHolder.TextViewAepName.Text = item.AepName;
                itemHolder.TextViewAepStartEndDate.Text = item.StartEndDate;
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            LayoutInflater inflater = LayoutInflater.From(parent.Context);

            // Header rows get no click handler, so only AEP rows raise ItemClick.
            if (viewType == 0) // HEADER
            {
                return new AepListHeaderItemViewHolder(inflater.Inflate(Resource.Layout.aep_list_header_item, parent, false));
            }

            // ITEM
            AepListItemViewHolder itemViewHolder = new AepListItemViewHolder(inflater.Inflate(Resource.Layout.aep_list_item, parent, false));
            itemViewHolder.ItemClick += (s, e) =>
            {
                // Skips taps on a row whose position is no longer known (-1).
                if (e < 0)
                    return;
                // The as-cast yields null for a non-AEP row, so the event would carry a null id
                // rather than throw.
                ItemClick?.Invoke(s, (items[e] as AepListItem)?.Id);
            };
            return itemViewHolder;
        }

        internal class AepListHeaderItemViewHolder : RecyclerView.ViewHolder
        {
            public TextView TextViewAepCategory { get; set; }

            public AepListHeaderItemViewHolder(View itemView) : base(itemView)
            {
                TextViewAepCategory = itemView.FindViewById<TextView>(Resource.Id.textViewAepCategory);
            }
        }

        internal class AepListItemViewHolder : RecyclerView.ViewHolder
        {
            public event EventHandler<int> ItemClick;
            public TextView TextViewAepName { get; set; }
            public TextView TextViewAepStartEndDate { get; set; }

            public AepListItemViewHolder(View itemView) : base(itemView)
            {
                TextViewAepName = itemView.FindViewById<TextView>(Resource.Id.textViewAepName);
                TextViewAepStartEndDate = itemView.FindViewById<TextView>(Resource.Id.textViewAepStartEndDate);

                // The position is read at tap time because recycled holders change rows.
                ItemView.Click += (s, e) =>
                {
                    ItemClick?.Invoke(s, AdapterPosition);
                };
            }
        }
    }
}
