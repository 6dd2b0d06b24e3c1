/*
 * Shows the field changes of one customer update request in a RecyclerView. Each
 * CustomerUpdateRequestDetailListItem becomes one row showing the attribute header and the first
 * old and new value pair from its Details. UpdateAdapter swaps in the whole list and notifies the
 * view. OnCreateViewHolder inflates a row whose nested holder caches its three text views, and
 * OnBindViewHolder fills them by position.
 */
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenviRo.Droid.Adapters
{
    /// <summary>
    /// One row's data: the header names the changed attribute, and only the first Details entry is
    /// displayed. AddedAttributes is not read by this adapter.
    /// </summary>
    public class CustomerUpdateRequestDetailListItem
    {
        public string Header { get; set; }
        public List<CustomerUpdateRequestDetailListItemDetail> Details { get; set; }
        public List<CUS.RequestAttributes> AddedAttributes { get; set; }
    }

    public class CustomerUpdateRequestDetailListItemDetail
    {
        public string OldValue { get; set; }
        public string NewValue { get; set; }
    }

    public class CustomerUpdateRequestDetailAdapter : RecyclerView.Adapter
    {
        public event EventHandler<long> ItemClick;

        protected virtual void OnItemClick(long customerUpdateRequestId)
        {
            ItemClick?.Invoke(this, customerUpdateRequestId);
        }

        /// <summary>
        /// Starts empty, so ItemCount is zero until UpdateAdapter is called.
        /// </summary>
        private List<CustomerUpdateRequestDetailListItem> CustomerUpdateRequestDetailListItems { get; set; }

        public CustomerUpdateRequestDetailAdapter()
        {
            CustomerUpdateRequestDetailListItems = new List<CustomerUpdateRequestDetailListItem>();
        }


        public override int ItemCount => CustomerUpdateRequestDetailListItems.Count;


        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var item = CustomerUpdateRequestDetailListItems[position];
            var viewHolder = holder as CustomreUpdateRequestDetailViewHolder;

            viewHolder.tvRequestAttribute.Text = item.Header;

            // Details must be non-null and hold at least one entry, because First throws on an
            // empty sequence. Entries after the first are never shown.
            viewHolder.tvOldValue.Text = item.Details.First().OldValue;
            viewHolder.tvNewValue.Text = item.Details.First().NewValue;
        }


        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new CustomreUpdateRequestDetailViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.customer_update_details_list_item, parent, false));
        }

        public void UpdateAdapter(List<CustomerUpdateRequestDetailListItem> customerUpdateRequestDetailListItems)
        {
            // The caller's list is kept by reference rather than copied, so later changes to it
            // appear only after another notify.
            CustomerUpdateRequestDetailListItems = customerUpdateRequestDetailListItems;
            NotifyDataSetChanged();
        }


        internal class CustomreUpdateRequestDetailViewHolder : RecyclerView.ViewHolder
        {
            public TextView tvRequestAttribute { get; set; }
            public TextView tvOldValue { get; set; }
            public TextView tvNewValue { get; set; }


            public CustomreUpdateRequestDetailViewHolder(View itemView) : base(itemView)
            {
                tvRequestAttribute = itemView.FindViewById<TextView>(Resource.Id.tvRequestAttribute);
                tvOldValue = itemView.FindViewById<TextView>(Resource.Id.tvOldValue);
                tvNewValue = itemView.FindViewById<TextView>(Resource.Id.tvNewValue);
            }
        }
    }
}
