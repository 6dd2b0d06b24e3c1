/*
 * Lists transaction history rows in a RecyclerView over the list passed to the constructor. The
 * unclosed flag, fixed at construction, puts every row in one of two modes. Unclosed mode shows
 * MtUnclosed and the debit column. Otherwise the same column shows MtCredit and the debit column
 * is hidden.
 */
using ACC;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;

namespace ZenviRo.Droid.Adapters
{
    public class TransactionHistoryAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// A two-digit day, a two-digit month and a four-digit year, separated by slashes.
        /// </summary>
        private static readonly String DATE_FORMAT = "dd/MM/yyyy";

        /// <summary>
        /// Held by reference, and the adapter itself never notifies, so later changes to the list
        /// must be announced from outside.
        /// </summary>
        List<TransactionHistory> items;
        bool unclosed;

        public TransactionHistoryAdapter(List<TransactionHistory> items, bool unclosed = false)
        {
            this.items = items;
            this.unclosed = unclosed;
        }

        public override int ItemCount => items.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var item = items[position];
            var viewHolder = holder as TransactionHistoryViewHolder;

            // Null dates and amounts give null text through the null-conditional operator.
            // SalesOrg must not be null.
            viewHolder.tvDate.Text = item.DtTransaction?.ToString(DATE_FORMAT);
            viewHolder.tvDocNumber.Text = item.DsDocNumber;
            viewHolder.tvUnclosed.Text = unclosed ? item.MtUnclosed?.ToString() : item.MtCredit?.ToString();
            viewHolder.tvDebit.Text = item.MtDebit?.ToString();
            viewHolder.tvDebit.Visibility = !unclosed ? ViewStates.Gone : ViewStates.Visible;
            viewHolder.tvSalesOrg.Text = item.SalesOrg.DsSalesOrgShort;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new TransactionHistoryViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.transaction_history_list_item, parent, false));
        }

        public class TransactionHistoryViewHolder : RecyclerView.ViewHolder
        {
            public TextView tvDate { get; set; }
            public TextView tvUnclosed { get; set; }
            public TextView tvDocNumber { get; set; }
            public TextView tvDebit { get; set; }
            public TextView tvSalesOrg { get; set; }

            public TransactionHistoryViewHolder(View itemView) : base(itemView)
            {
                tvDate = itemView.FindViewById<TextView>(Resource.Id.tvDate);
                tvUnclosed = itemView.FindViewById<TextView>(Resource.Id.tvUnclosed);
                tvDocNumber = itemView.FindViewById<TextView>(Resource.Id.tvDocNumber);
                tvDebit = itemView.FindViewById<TextView>(Resource.Id.tvDebit);
                tvSalesOrg = itemView.FindViewById<TextView>(Resource.Id.tvSalesOrg);
            }
        }
    }
}
