/*
 * Binds an order's valid detail lines to RecyclerView rows. Each row shows the product number,
 * name, prices, quantity, a colored bar and icon chosen by line type, and a nested list of the
 * line's valid promotions. The nested view holder turns taps and long taps into position events.
 * The adapter maps each position back through ValidOrderDetails and raises its own events carrying
 * that OrderDetail. ValidOrderDetails is rebuilt from Order on every access, so ItemCount, binding
 * and click lookups each filter the list as it stands when they run. Setting Order does not itself
 * notify the RecyclerView.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.Content;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;


using Library = ZenviRo.Droid.Library;

namespace ZenviRo.Droid.UI.Order
{
    public class OrderBasketListAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Carries the OrderDetail under the tapped row, looked up in ValidOrderDetails at tap time
        /// rather than at bind time.
        /// </summary>
        public event EventHandler<ORD.OrderDetail> ItemClick;
        protected virtual void OnItemClick(ORD.OrderDetail orderDetail)
        {
            ItemClick?.Invoke(this, orderDetail);
        }

        public event EventHandler<ORD.OrderDetail> ItemLongClick;
        protected virtual void OnItemLongClick(ORD.OrderDetail orderDetail)
        {
            ItemLongClick?.Invoke(this, orderDetail);
        }

        public ORD.Order Order { get; set; }
        /// <summary>
        /// Builds a new filtered list on every get, and returns null when Order is null. Positions
        /// index this list, not Order.OrderDetails: with details [A valid, B invalid, C valid],
        /// position 0 is A and position 1 is C.
        /// </summary>
        private List<ORD.OrderDetail> ValidOrderDetails
        {
            get
            {
                return Order?.OrderDetails.Where(od => od.Valid).ToList();
            }
        }
        public OrderBasketListAdapter() { }
        public override int ItemCount
        {
            get
            {
                // A null Order yields zero rows instead of throwing.
                return ValidOrderDetails?.Count ?? 0;
            }
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // A negative position means there is no row to bind, so the holder is left untouched.
            if (position < 0)
                return;

            // The cast holds because OnCreateViewHolder only ever creates
            // OrderBasketListViewHolder instances.
            var vwHolder = holder as OrderBasketListViewHolder;

            var orderDetail = ValidOrderDetails[position];
            SetOrderDetailBarDisplay(vwHolder, orderDetail);
            // The delivery customer's IsDirectCustomer flag is passed through to pick the product
            // number text.
            vwHolder.txvProductNo.Text = orderDetail.ProductCache.DsProductNoWithErpCode(Order.CustomerDelivery.IsDirectCustomer);
            vwHolder.txvProductName.Text = orderDetail.Product.DsProduct;
            vwHolder.txvUnitPrice.Text = orderDetail.DsPriceUnitWithVat;
            vwHolder.txvGrossAmount.Text = orderDetail.DsPriceGrossWithVat;
            vwHolder.txvDiscount.Text = orderDetail.DsDiscountTotalWithVat;
            vwHolder.txvQuantity.Text = orderDetail.DsQuantity;
            // Only valid promotions are listed; invalidated ones stay on the line but are not
            // shown.
            var promoList = orderDetail.Promotions.Where(p => p.Valid).ToList();
            if (promoList.Any())
            {
                vwHolder.llPromotions.Visibility = ViewStates.Visible;
                // A recycled holder still holds the promotion views of the row it showed before,
                // so clearing first keeps them from piling up.
                vwHolder.llPromotions.RemoveAllViews();

                foreach (var promotion in promoList)
                {
                    // The promo row is inflated without a parent, so the next line sets width and
                    // height explicitly to fill the container.
                    var view = LayoutInflater.From(vwHolder.ItemView.Context).Inflate(Resource.Layout.ListItemOrderDetailPromo, null);
                    view.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);

                    var txvPromotion = view.FindViewById<TextView>(Resource.Id.txvPromotion);
                    var txvPromotionAmount = view.FindViewById<TextView>(Resource.Id.txvPromotionAmount);
                    var txvPromotionRate = view.FindViewById<TextView>(Resource.Id.txvPromotionRate);

                    // When no promotion instance is found for the id, the text becomes null and
                    // the label shows nothing.
                    txvPromotion.Text = PRM.Promotion.GetInstance(promotion.IdPromotion)?.DsPromotion;
                    // A null amount shows as zero, and an amount of 12.5 shows as "12.50" followed
                    // by the currency symbol. Separators follow the current culture.
                    txvPromotionAmount.Text = string.Format("{0:N2} {1}", promotion.MtPromotionAmountWithVat ?? 0, Library.Global.CurrencySymbol);
                    txvPromotionRate.Text = string.Format("% {0:N2}", promotion.MtPromotionRate ?? 0);

                    vwHolder.llPromotions.AddView(view);
                }
            }
            else
            {
                // Clears views left over from a recycled row before hiding the container.
                vwHolder.llPromotions.RemoveAllViews();
                vwHolder.llPromotions.Visibility = ViewStates.Gone;
            }
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var itemView = LayoutInflater.From(parent.Context)
                .Inflate(Resource.Layout.ListItemOrderDetail, parent, false);

            var vwHolder = new OrderBasketListViewHolder(itemView);
            // Handlers are attached once per created holder, not per bind, so reused holders never
            // stack subscriptions.
            vwHolder.ItemClick += (s, e) =>
            {
                // A negative position is skipped. This happens when the holder is not bound to a
                // current row at tap time.
                if (e >= 0)
                {
                    OnItemClick(ValidOrderDetails[e]);
                }
            };
            vwHolder.ItemLongClick += (s, e) =>
            {
                if (e >= 0)
                {
                    OnItemLongClick(ValidOrderDetails[e]);
                }
            };

            return vwHolder;
        }
        /// <summary>
        /// A Product line with any valid promotion whose rate is strictly between 0 and 100 gets
        /// the discount bar and icon. A rate of 10 qualifies, while 0, 100 or a null rate does not.
        /// FreeProduct lines get their own style. Any other type gets the empty-pack bar with the
        /// product icon.
        /// </summary>
        private void SetOrderDetailBarDisplay(OrderBasketListViewHolder viewHolder, ORD.OrderDetail orderDetail)
        {
            switch (orderDetail.OrderDetailType)
            {
                case ORD.OrderDetailTypes.Product:
                    {
                        if (orderDetail.Promotions.Any(d => d.Valid && d.MtPromotionRate > 0 && d.MtPromotionRate < 100))
                        {
                            viewHolder.llOrderDetailBar.SetBackgroundResource(Resource.Drawable.OrderDetailBarProductDiscount);
                            viewHolder.ivOrderDetailIcon.SetImageResource(Resource.Drawable.OrderDetailIconDiscount);
                        }
                        else
                        {
                            viewHolder.llOrderDetailBar.SetBackgroundResource(Resource.Drawable.OrderDetailBarProduct);
                            viewHolder.ivOrderDetailIcon.SetImageResource(Resource.Drawable.OrderDetailIconProduct);
                        }
                    }
                    break;
                case ORD.OrderDetailTypes.FreeProduct:
                    {
                        viewHolder.llOrderDetailBar.SetBackgroundResource(Resource.Drawable.OrderDetailBarFreeProduct);
                        viewHolder.ivOrderDetailIcon.SetImageResource(Resource.Drawable.OrderDetailIconFreeProduct);
                    }
                    break;
                default:
                    {
                        viewHolder.llOrderDetailBar.SetBackgroundResource(Resource.Drawable.OrderDetailBarEmptyPack);
                        viewHolder.ivOrderDetailIcon.SetImageResource(Resource.Drawable.OrderDetailIconProduct);
                    }
                    break;
            }
        }
        /// <summary>
        /// Looks up the row's child views once, in the constructor, so binding only assigns values.
        /// </summary>
        internal class OrderBasketListViewHolder : RecyclerView.ViewHolder
        {
            public event EventHandler<int> ItemClick;
            protected virtual void OnItemClick(int position)
            {
                ItemClick?.Invoke(this, position);
            }

            public event EventHandler<int> ItemLongClick;
            protected virtual void OnItemLongClick(int position)
            {
                ItemLongClick?.Invoke(this, position);
            }

            public LinearLayout llOrderDetailBar { get; set; }
            public TextView txvProductNo { get; set; }
            public TextView txvProductName { get; set; }
            public ImageView ivOrderDetailIcon { get; set; }
            public TextView txvUnitPrice { get; set; }
            public TextView txvGrossAmount { get; set; }
            public TextView txvDiscount { get; set; }
            public TextView txvQuantity { get; set; }
            public LinearLayout llPromotions { get; set; }
            public OrderBasketListViewHolder(View view) : base(view)
            {
                llOrderDetailBar = view.FindViewById<LinearLayout>(Resource.Id.llOrderDetailBar);
                txvProductNo = view.FindViewById<TextView>(Resource.Id.txvProductNo);
                txvProductName = view.FindViewById<TextView>(Resource.Id.txvProductName);
                ivOrderDetailIcon = view.FindViewById<ImageView>(Resource.Id.ivOrderDetailIcon);
                txvUnitPrice = view.FindViewById<TextView>(Resource.Id.txvUnitPrice);
                txvGrossAmount = view.FindViewById<TextView>(Resource.Id.txvGrossAmount);
                txvDiscount = view.FindViewById<TextView>(Resource.Id.txvDiscount);
                txvQuantity = view.FindViewById<TextView>(Resource.Id.txvQuantity);
                llPromotions = view.FindViewById<LinearLayout>(Resource.Id.llPromotions);

                // AdapterPosition is read when the tap happens, so it reflects the row's current
                // position after inserts or removals.
                ItemView.Click += (s, e) => { OnItemClick(AdapterPosition); };
                ItemView.LongClick += (s, e) => { OnItemLongClick(AdapterPosition); };
            }
        }
    }
}
