/*
 * Shows a list of copied orders in a RecyclerView and reports which order the user tapped. Each
 * row is inflated once per view holder and rebound to the order at the requested position, showing
 * its number, long date and amount with the home currency. A tap on a row makes the holder raise
 * its adapter position. The adapter turns that position into the matching order from the same list
 * and raises its own ItemClick with that order.
 */
using System;
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

namespace ZenviRo.Droid.UI.Order
{
    public class CopiedOrderAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Raised with the order object itself, resolved from the list at the moment of the tap, so
        /// subscribers never deal with row indexes.
        /// </summary>
        public event EventHandler<ORD.CopiedOrder> ItemClick;

        /// <summary>
        /// The list reference is kept as given, so later changes to the caller's list show up in
        /// ItemCount and binding, but the adapter is not told to refresh.
        /// </summary>
        public CopiedOrderAdapter(List<ORD.CopiedOrder> copiedOrders)
        {
            if (copiedOrders == null)
            {
                throw new ArgumentNullException("copiedOrders");
            }

            this.CopiedOrders = copiedOrders;
        }

        public List<ORD.CopiedOrder> CopiedOrders { get; private set; }
        
        public override int ItemCount
        {
            get { return this.CopiedOrders.Count; }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // Position comes from the RecyclerView and is used directly as an index, so it must
            // stay within CopiedOrders.Count.
            var item = this.CopiedOrders[position];
            CopiedOrderViewHolder copiedOrderViewHolder = holder as CopiedOrderViewHolder;
            (holder as CopiedOrderViewHolder).tvOrderNo.Text = item.IdOrder.ToString();
            // A missing date becomes DateTime.MinValue and is still printed as a long date in the
            // current culture.
            copiedOrderViewHolder.tvOrderDate.Text = item.DtOrder.GetValueOrDefault().ToLongDateString();
            // For an amount of 12.5 the text is "12.50" followed by a space and the home currency;
            // a null amount prints as "0.00".
            copiedOrderViewHolder.tvOrderAmount.Text = string.Format("{0:F2} {1}", item.MtTotalAmount.GetValueOrDefault(), Library.Global.Parameters.DsHomeCurrency);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_copied_order, parent, false);
            CopiedOrderViewHolder viewHolder = new CopiedOrderViewHolder(view);
            // The handler is attached once per holder, not per bind, so it reads the list by the
            // holder's current position when the tap happens.
            viewHolder.ItemClick += (s, e) =>
            {
                // RecyclerView reports -1 (NO_POSITION) for a holder that is no longer bound to an
                // item, and such taps are dropped.
                if (e < 0)
                {
                    return;
                }

                this.OnItemClick(this.CopiedOrders[e]);
            };
            return viewHolder;
        }

        protected virtual void OnItemClick(ORD.CopiedOrder copiedOrder)
        {
            this.ItemClick?.Invoke(this, copiedOrder);
        }

        internal class CopiedOrderViewHolder : RecyclerView.ViewHolder
        {
            public event EventHandler<int> ItemClick;

            public CopiedOrderViewHolder(View view)
                : base(view)
            {
                this.tvOrderNo = view.FindViewById<TextView>(Resource.Id.tvOrderNo);
                this.tvOrderDate = view.FindViewById<TextView>(Resource.Id.tvOrderDate);
                this.tvOrderAmount = view.FindViewById<TextView>(Resource.Id.tvOrderAmount);

                // AdapterPosition is read at click time rather than captured here, because one
                // holder is rebound to many positions as rows scroll.
                this.ItemView.Click += (s, e) => { this.OnItemClick(this.AdapterPosition); };
            }

            public TextView tvOrderNo { get; set; }
            public TextView tvOrderDate { get; set; }
            public TextView tvOrderAmount { get; set; }

            protected virtual void OnItemClick(int index)
            {
                this.ItemClick?.Invoke(this, index);
            }
        }
    }
}
