/*
 * Lists postponed orders in a RecyclerView whose rows reveal cancel, save and edit buttons on a
 * swipe. A RecyclerViewItemTouchListener, created when the adapter is attached, reports left and
 * right swipes, and the adapter keeps one shared IsLeftSwiped flag from them. Each row's button
 * click carries the holder's AdapterPosition up to the adapter. The adapter forwards the matching
 * order through CancelClick, SaveClick or EditClick only while the last swipe was to the left.
 * Reloading through SetItems clears the touch listener's swipe state before redrawing.
 */
using Android.OS;
using Android.App;
using Android.Content;
using Android.Locations;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;
using Android.Widget;
using System;
using System.Collections.Generic;
using OnScreen.Signature;
using ZenviRo.Droid.Library;
using Android.Support.V7.Widget;
using ZenviRo.Droid.Adapters;

namespace ZenviRo.Droid.UI.Order
{
    public class PostponedOrdersAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Null until OnAttachedToRecyclerView runs; RecyclerView calls that when the adapter is
        /// set, before any holder is created.
        /// </summary>
        private RecyclerViewItemTouchListener TouchListener { get; set; }
        /// <summary>
        /// One flag for the whole adapter, not per row: true after a left swipe, false after a
        /// right one.
        /// </summary>
        public bool IsLeftSwiped;
        public List<ORD.Order> Orders { get; set; }
        public void SetItems(List<ORD.Order> orders)
        {
            // The adapter's list is its own, filled by AddRange in the constructor, so clearing it
            // leaves the caller's list intact.
            Orders.Clear();
            Orders.AddRange(orders);
            NotifyDataSetChanged();
        }

        public event EventHandler<ORD.Order> SaveClick;
        public event EventHandler<ORD.Order> CancelClick;
        public event EventHandler<ORD.Order> EditClick;

        public PostponedOrdersAdapter(Context context)
        {
            this.Orders = new List<ORD.Order>();
        }

        public PostponedOrdersAdapter(Context context, List<ORD.Order> orders) : this(context)
        {
            Orders.AddRange(orders);
        }

        public override void OnAttachedToRecyclerView(RecyclerView recyclerView)
        {
            base.OnAttachedToRecyclerView(recyclerView);
            // The listener gets the RecyclerView it watches and the button-width dimension id.
            TouchListener = new RecyclerViewItemTouchListener(recyclerView, Resource.Dimension.postponed_order_buttons_width);
            recyclerView.AddOnItemTouchListener(TouchListener);
        }



        /// <summary>
        /// This method hides the base one rather than overriding it, so only calls made through a
        /// PostponedOrdersAdapter reference reset the swipe state first.
        /// </summary>
        public void NotifyDataSetChanged()
        {
            TouchListener?.ResetSwipeInformation();

            base.NotifyDataSetChanged();
        }

        /// <summary>
        /// A null list counts as zero rows.
        /// </summary>
        public override int ItemCount { get { return Orders?.Count ?? 0; } }

        public override long GetItemId(int position){ return Orders[position].IdOrder.GetValueOrDefault(); }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var resultHolder = holder as PostponedOrderViewHolder;
            var order = Orders[position];
            var context = resultHolder.tvFirstRow.Context;

            // For example customer 42 with no ERP code and title "Corner Shop" reads "42/- -
            // Corner Shop".
            resultHolder.tvFirstRow.Text = string.Format("{0}/{1} - {2}", order.CustomerDelivery.IdCustomer, string.IsNullOrWhiteSpace(order.CustomerDelivery.DsErpCode) ? "-" : order.CustomerDelivery.DsErpCode, order.CustomerDelivery.DsTitle);
            resultHolder.tvSecondRow.Text = string.Format("{0} - {1}", order.CustomerDelivery.DsAddress, string.IsNullOrWhiteSpace(order.CustomerDelivery.DsAddressNote) ? "-" : order.CustomerDelivery.DsAddressNote);
            // D8 pads the order number to eight digits, so order 1234 shows as "00001234".
            resultHolder.tvThirdRow.Text = string.Format(context.GetString(Resource.String.PostponedOrdersActivity_Order_Label), order.IdOrder?.ToString("D8"), order.MtTotalAmount?.ToDecimalDigit(), Global.CurrencySymbol);
            resultHolder.tvFourthRow.Text = string.Format(context.GetString(Resource.String.PostponedOrdersActivity_Date_Label), order.DtOrder?.ToString("dd/MM/yyyy HH:mm"), order.DtShipment?.ToShortDateString());

            // Every bind puts the buttons layer back at translation Z 0, whatever the recycled row
            // showed before.
            ViewCompat.SetTranslationZ(resultHolder.llButtons, 0);
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var viewR = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.postponed_order_item, parent, false);
            var viewHolder = new PostponedOrderViewHolder(viewR);

            // These handlers keep the shared IsLeftSwiped flag in step with the listener's swipe
            // reports.
            TouchListener.LeftSwiped += TouchListener_LeftSwiped;
            TouchListener.RightSwiped += TouchListener_RightSwiped;

            viewHolder.CancelClick += (sender, position) =>
            {
                // Clicks are ignored unless the last swipe was to the left, or when
                // AdapterPosition is -1 because the row has no current position.
                if (!IsLeftSwiped || position < 0)
                    return;
                CancelClick?.Invoke(sender, Orders[position]);
            };

            viewHolder.EditClick += (sender, position) =>
            {
                if (!IsLeftSwiped || position < 0)
                    return;
                EditClick?.Invoke(sender, Orders[position]);
            };

            viewHolder.SaveClick += (sender, position) =>
            {
                if (!IsLeftSwiped || position < 0)
                    return;
                SaveClick?.Invoke(sender, Orders[position]);
            };

            return viewHolder;
        }

        private void TouchListener_LeftSwiped(object sender, int e)
        {
            IsLeftSwiped = true;
        }

        private void TouchListener_RightSwiped(object sender, int e)
        {
            IsLeftSwiped = false;
        }

        internal class PostponedOrderViewHolder : RecyclerView.ViewHolder
        {
            public event EventHandler<int> CancelClick;
            public event EventHandler<int> SaveClick;
            public event EventHandler<int> EditClick;
            public TextView tvFirstRow { get; set; }
            public TextView tvSecondRow { get; set; }
            public TextView tvThirdRow { get; set; }
            public TextView tvFourthRow { get; set; }
            public ImageButton btnCancelOrder { get; set; }
            public ImageButton btnSaveOrder { get; set; }
            public ImageButton btnEditOrder { get; set; }
            public LinearLayout llContent { get; set; }
            public LinearLayout llButtons { get; set; }

            public PostponedOrderViewHolder(View itemView) : base(itemView)
            {
                tvFirstRow = itemView.FindViewById<TextView>(Resource.Id.tvFirstRow);
                tvSecondRow = itemView.FindViewById<TextView>(Resource.Id.tvSecondRow);
                tvThirdRow = itemView.FindViewById<TextView>(Resource.Id.tvThirdRow);
                tvFourthRow = itemView.FindViewById<TextView>(Resource.Id.tvFourthRow);
                btnCancelOrder = itemView.FindViewById<ImageButton>(Resource.Id.PostponedOrderCancelOrderButton);
                btnSaveOrder = itemView.FindViewById<ImageButton>(Resource.Id.PostponedOrderSaveOrderButton);
                btnEditOrder = itemView.FindViewById<ImageButton>(Resource.Id.PostponedOrderEditOrderButton);
                llContent = itemView.FindViewById<LinearLayout>(Resource.Id.llContent);
                llButtons = itemView.FindViewById<LinearLayout>(Resource.Id.PostponedOrderButtonsLayout);

                // Each button reads AdapterPosition at click time, so the index matches the row's
                // current place after list changes.
                btnCancelOrder.Click += (sender, e) => { CancelClick?.Invoke(sender, AdapterPosition); };
                btnSaveOrder.Click += (sender, e) => { SaveClick?.Invoke(sender, AdapterPosition); };
                btnEditOrder.Click += (sender, e) => { EditClick?.Invoke(sender, AdapterPosition); };
            }
        }
    }
}
