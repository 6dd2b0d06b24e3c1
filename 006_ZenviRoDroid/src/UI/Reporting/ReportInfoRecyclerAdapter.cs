/*
 * Shows label/value pairs in a RecyclerView, one row per dictionary entry, with the key as the
 * label and the value as the content. The view holder caches both text views, so binding a row
 * only sets their text.
 */
using System.Collections.Generic;
using System.Linq;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace ZenviRo.Droid.UI.Reporting
{
    public class ReportInfoRecyclerAdapter : RecyclerView.Adapter
    {
        public Dictionary<string, string> ItemList { get; set; }

        public ReportInfoRecyclerAdapter()
        {
            ItemList = new Dictionary<string, string>();
        }

        public ReportInfoRecyclerAdapter(Dictionary<string, string> reportList)
        {
            // Keeps the caller's dictionary by reference, so the adapter counts and binds whatever
            // that dictionary holds at bind time.
            ItemList = reportList;
        }

        public void SetAdapterItems(Dictionary<string, string> reportList)
        {
            // Clears and refills the held dictionary in place, then tells the RecyclerView to
            // rebind every row.
            ItemList.Clear();
            ItemList.AddRange(reportList);
            NotifyDataSetChanged();
        }

        public override int ItemCount => ItemList.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var dataItemPosition = position;

            var viewHolder = holder as ReportInfoItemViewHolder;
            // The position is resolved by enumerating the dictionary, so the row order is the
            // dictionary's enumeration order.
            var dataItem = ItemList.ElementAt(dataItemPosition);

            viewHolder.vwLabel.Text = dataItem.Key;
            viewHolder.vwContent.Text = dataItem.Value;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.report_info_item, parent, false);

            return new ReportInfoItemViewHolder(itemView);
        }

        internal class ReportInfoItemViewHolder : RecyclerView.ViewHolder
        {
            public TextView vwLabel;
            public TextView vwContent;
            public int ItemPosition { get; set; }

            public ReportInfoItemViewHolder(View itemView)
                : base(itemView)
            {
                vwLabel = itemView.FindViewById<TextView>(Resource.Id.report_info_item_label);
                vwContent = itemView.FindViewById<TextView>(Resource.Id.report_info_item_content);
            }
        }
    }
}
