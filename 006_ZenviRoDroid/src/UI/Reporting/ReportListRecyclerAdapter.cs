/*
 * Binds report list entries to rows and turns row taps into the tapped entry's ReportType.
 * SetAdapterItems reconciles the current entries with a new list, matching them by ReportType, and
 * sends remove, insert and move notifications instead of a full refresh. Each view holder reports
 * its adapter position, which the adapter maps back to an entry.
 */
using Android.Support.V7.Widget;
using System;
using System.Collections.Generic;
using Android.Widget;
using Android.Views;

namespace ZenviRo.Droid.UI.Reporting
{
    public class ReportListRecyclerAdapter : RecyclerView.Adapter
    {
        List<ReportList> Reports { get; } = new List<ReportList>();

        public ReportListRecyclerAdapter() : base() { }

        public override int ItemCount
        {
            get { return this.Reports.Count; }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var vholder = holder as ReportListViewHolder;
            (holder as ReportListViewHolder).frlMain.SetBackgroundResource((position % 2 == 0) ? Resource.Drawable.rbg_white : Resource.Drawable.rbg_white_squal);

            var v = this.Reports[position];

            vholder.lblTitle.Text = v.ReportName;
            vholder.lblDescription.Text = v.ReportDescription;
            vholder.ivIcon.SetImageDrawable(v.ReportIconDrawable);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var holder = new ReportListViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.ReportNameLook, parent, false));

            holder.ItemClick += (sender, itemPosition) =>
            {
                // AdapterPosition is negative when the row has no current position, such as during
                // removal, so those taps are ignored.
                if (ItemClick != null && itemPosition >= 0)
                    ItemClick(sender, this.Reports[itemPosition].ReportType);
            };

            return holder;
        }

        public void SetAdapterItems(List<ReportList> Reports)
        {
            // Remove the items that are not in the new list
            for (int i = this.Reports.Count - 1; i >= 0; i--)
            {
                var reportType = this.Reports[i].ReportType;
                if (Reports.FindIndex(r => r.ReportType.Equals(reportType)) < 0)
                {
                    this.Reports.RemoveAt(i);
                    NotifyItemRemoved(i);
                }
            }

            // Insert new items and move existing ones to their new position
            for (int i = 0; i < Reports.Count; i++)
            {
                var reportType = Reports[i].ReportType;
                int existingIndex = this.Reports.FindIndex(r => r.ReportType.Equals(reportType));

                if (existingIndex < 0)
                {
                    this.Reports.Insert(i, Reports[i]);
                    NotifyItemInserted(i);
                }
                else if (i != existingIndex)
                {
                    this.Reports.RemoveAt(existingIndex);
                    this.Reports.Insert(i, Reports[i]);
                    NotifyItemMoved(existingIndex, i);
                }
            }
        }

        public event EventHandler<ReportTypes> ItemClick;

        internal class ReportListViewHolder : RecyclerView.ViewHolder
        {
            public event EventHandler<int> ItemClick;

            public FrameLayout frlMain { get; set; }
            public TextView lblTitle { get; set; }
            public TextView lblDescription { get; set; }
            public ImageView ivIcon { get; set; }

            public ReportListViewHolder(View itemView) : base(itemView)
            {
                this.frlMain = itemView.FindViewById<FrameLayout>(Resource.Id.frl_ReportName_Main);
                this.lblTitle = itemView.FindViewById<TextView>(Resource.Id.lbl_ReportName_Title);
                this.lblDescription = itemView.FindViewById<TextView>(Resource.Id.lbl_ReportName_Description);
                this.ivIcon = itemView.FindViewById<ImageView>(Resource.Id.iv_ReportName_Icon);

                // Setup up the click event
                base.ItemView.Click += (sender, e) =>
                {
                    if (ItemClick != null)
                        ItemClick(this, base.AdapterPosition);
                };
            }
        }
    }
}
