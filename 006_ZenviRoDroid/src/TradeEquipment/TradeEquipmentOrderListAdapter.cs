/*
 * Shows a RecyclerView list of trade equipment: one caption header row, then one editable order
 * row per product balance. UpdateAdapter rebuilds the rows, and FilterAdapter shows or hides them
 * by stock level and business category. When an order field loses focus, the typed quantity is
 * written back to its row. Orders for a product with zero stock, or orders above the stock, raise
 * a confirmation dialog first. RetrieveTransactionItems then collects the transaction details that
 * were built or matched, so the caller can save them.
 */
using POS;
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary;

namespace ZenviRo.Droid.TradeEquipment
{
    public class TradeEquipmentOrderListAdapter : RecyclerView.Adapter
    {
        private int IdVisit { get; set; }
        /// <summary>
        /// Used to show the confirmation dialogs when an order needs a warning.
        /// </summary>
        private Context Context { get; set; }
        /// <summary>
        /// Holds every row, hidden ones included. RecyclerView positions count only rows whose
        /// IsVisible is true. So every lookup by position filters on IsVisible first and then
        /// indexes that subset.
        /// </summary>
        private List<ListItem> Items { get; set; }= new List<ListItem>();

        /// <summary>
        /// The constructor builds the rows but sends no change notification, because no view is
        /// bound yet. transactionDetails may be null, which leaves every order empty.
        /// </summary>
        public TradeEquipmentOrderListAdapter(Context context, List<Balance> balances, List<TransactionDetail> transactionDetails = null)
        {
            Context = context;
            this.UpdateAdapter(balances, transactionDetails);
        }

        public override int ItemCount => this.Items.Where(x => x.IsVisible).Count();


        public override int GetItemViewType(int position)
        {
            // The position indexes the visible subset, not Items. The value returned is the
            // view-type code that OnCreateViewHolder switches on.
            return this.Items.Where(x => x.IsVisible).ToList()[position].GetType();
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var type = GetItemViewType(position);
            var items = this.Items.Where(x => x.IsVisible).ToList();
            // Header rows need no binding, because their captions are set once when their view
            // holder is built.
            if (type != (int)ListItemType.TradeEquipmentOrderListHeaderType)
            {
                var item = items[position] as TradeEquipmentOrderListItem;
                var viewHolder = holder as TradeEquipmentOrderListItemViewHolder;

                (holder as TradeEquipmentOrderListItemViewHolder).tvName.Text = item.BalanceItem?.Product?.DsProduct;
                viewHolder.tvStock.Text = item.BalanceItem?.MtQuantity.ToString();
                viewHolder.edtOrder.Text = item.Order==null ? "" :(item.Order==null ? null : item.Order.ToString());

                // Removing the handler before adding it keeps a recycled view holder from holding
                // the handler twice and firing it twice per edit.
                viewHolder.OrderChanged -= ViewHolder_OrderChanged;
                viewHolder.OrderChanged += ViewHolder_OrderChanged;
            }
        }

        private void ViewHolder_OrderChanged (int position, string newValue)
        {
            // A negative position means the holder is not currently laid out in the list, so there
            // is no row to update.
            if (position < 0)
            {
                return;
            }

            var items = this.Items.Where(x => x.IsVisible).ToList();
            TradeEquipmentOrderListItem item = items[position] as TradeEquipmentOrderListItem;

            if (!String.IsNullOrWhiteSpace(newValue))
            {
                // A blank or whitespace entry clears the order instead of being parsed.
                item.Order = newValue.ToInt32();
            }
            else
            {
                item.Order = null;
            }

            if (item.Order != null)
            {
                int messageId = 0;
                // The checks run in order and the later one wins. With stock 0 and order 5, both
                // checks match and the over-stock message is shown. With stock 0 and order 0, the
                // no-stock message is shown.
                if (item.BalanceItem.MtQuantity == 0)
                {
                    messageId = Resource.String.trade_equipment_have_no_stock;
                }
                if (item.Order > item.BalanceItem.MtQuantity)
                {
                    messageId = Resource.String.trade_equipment_order_more;
                }
                if (messageId != 0)
                {
                    // One callback keeps the entered value. The other restores the quantity
                    // already stored in the transaction detail, or clears the order when there is
                    // none. It then redraws the row so the field shows the restored value.
                    ControlUtils.ConfirmShow(Context, messageId,
                        () => { this.SetTransactionItem(item); },
                        () =>
                        {
                            if (item.TransactionDetailItem?.MtQuantity != null)
                            {
                                item.Order = (int)item.TransactionDetailItem.MtQuantity;
                            }
                            else
                            {
                                item.Order = null;
                            }
                            this.SetTransactionItem(item);
                            // Пересчет остатка после восстановления старого значения
                            this.NotifyItemChanged(position);
                        }
                    );
                }
                else
                {
                    // No warning applies, so the entered quantity is stored directly.
                    SetTransactionItem(item);
                }
            }
            else
            {
                // A cleared order is still written through, so an existing transaction detail
                // becomes invalid instead of keeping the old quantity.
                SetTransactionItem(item);
            }
        }

        internal class TradeEquipmentOrderListHeader : ListItem
        {
            /// <summary>
            /// Returns the adapter's view-type code, not a runtime type.
            /// </summary>
            public override int GetType() => (int)ListItemType.TradeEquipmentOrderListHeaderType;
        }

        internal class TradeEquipmentOrderListItem : ListItem
        {
            public int? Order { get; set; }
            public Balance BalanceItem { get; set; }
            public TransactionDetail TransactionDetailItem { get; set; }
            public override int GetType() => (int)ListItemType.TradeEquipmentOrderListItemType;
        }

        /// <summary>
        /// Creates the transaction detail lazily, on the first edit of a product that had none. It
        /// gets a new GUID key and the product id. Valid and MtQuantity always mirror the current
        /// order, so a cleared order leaves a detail with Valid false and a null quantity.
        /// </summary>
        private void SetTransactionItem(TradeEquipmentOrderListItem item)
        {
            if (item.TransactionDetailItem == null)
            {
                item.TransactionDetailItem = TransactionDetail.GetInstance();
                item.TransactionDetailItem.DsUniqueKey = Guid.NewGuid().ToString();
                item.TransactionDetailItem.IdProduct = item.BalanceItem.IdProduct;
            }
            item.TransactionDetailItem.Valid = item.Order != null;
            item.TransactionDetailItem.MtQuantity = item.Order == null ? (long?) null : (long) item.Order;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            LayoutInflater inflater = LayoutInflater.From(parent.Context);
            RecyclerView.ViewHolder vh = null;
            // Any view type other than the header gets the editable item layout.
            if (viewType == (int)ListItemType.TradeEquipmentOrderListHeaderType)
            {
                vh = new TradeEquipmentOrderListHeaderViewHolder(
                    inflater.Inflate(Resource.Layout.trade_equipment_order_list_header, parent, false));
            }
            else
            {
                vh = new TradeEquipmentOrderListItemViewHolder(
                    inflater.Inflate(Resource.Layout.trade_equipment_order_list_item, parent, false));
            }
            return vh;
        }

        public void UpdateAdapter(List<Balance> balances, List<TransactionDetail> transactionDetails = null,
            bool notifyDataSetChanged=false)
        {
            // Null balances leave the current rows untouched and send no notification.
            if (balances == null)
            {
                return;
            }

            // The header always comes first. Product rows follow, sorted by product name, with
            // null names ordered first by LINQ.
            this.Items.Clear();

            this.Items.Add(new TradeEquipmentOrderListHeader());

            balances = balances.OrderBy(o => o.Product?.DsProduct).ToList();
            foreach (var balance in balances)
            {
                var ord = new TradeEquipmentOrderListItem();
                ord.BalanceItem = balance;
                // Only the first detail with a matching product id is attached. A product with no
                // match starts with an empty order.
                ord.TransactionDetailItem = transactionDetails?.FirstOrDefault(x => x.IdProduct == balance.IdProduct);
                // The stored long quantity is narrowed to int for the edit field.
                ord.Order = ord.TransactionDetailItem?.MtQuantity == null ? (int?) null : (int) ord.TransactionDetailItem?.MtQuantity;
                this.Items.Add(ord);
            }

            if (notifyDataSetChanged == true)
            {
                this.NotifyDataSetChanged();
            }
        }

        /// <summary>
        /// Filters in two passes. First every product row is hidden, then the rows that pass all
        /// the active filters are shown again. A null category id means that category is not
        /// filtered.
        /// </summary>
        public void FilterAdapter(
            long? idBusinessCategory1=null,
            long? idBusinessCategory2=null,
            long? idBusinessCategory3=null,
            bool withZeroStock = false,
            bool notifyDataSetChanged = true)
        {
            this.Items.Where(x => (x.GetType() == (int)ListItemType.TradeEquipmentOrderListItemType))
                .ToList().ForEach(y => 
                    y.IsVisible = false
                );

            var elements = this.Items.Where(x => (x.GetType() == (int)ListItemType.TradeEquipmentOrderListItemType))
                .Select(x =>  (TradeEquipmentOrderListItem)x).AsQueryable();

            // Negative stock is never shown. For stocks 3, 0 and −1, only 3 remains by default,
            // and 3 and 0 remain with withZeroStock.
            if (withZeroStock)
            {
                elements = elements.Where(x => (x.BalanceItem.MtQuantity >= 0));
            }
            else
            {
                elements = elements.Where(x => (x.BalanceItem.MtQuantity > 0));
            }

            if (idBusinessCategory1 != null)
            {
                elements = elements.Where(x => (x.BalanceItem.Product.IdBusinessCategory1.Equals(idBusinessCategory1)));
            }
            if (idBusinessCategory2 != null)
            {
                elements = elements.Where(x => (x.BalanceItem.Product.IdBusinessCategory2.Equals(idBusinessCategory2)));
            }
            if (idBusinessCategory3 != null)
            {
                elements = elements.Where(x => (x.BalanceItem.Product.IdBusinessCategory3.Equals(idBusinessCategory3)));
            }

            int visibleCount = 0;
            elements.ToList().ForEach(x =>
            {
                visibleCount++;
                x.IsVisible = true;
            });
            // The header is shown only when at least one product row is visible, so an empty
            // result shows no orphan caption row.
            if (visibleCount == 0)
            {
                this.Items.Where(x => (x.GetType() == (int) ListItemType.TradeEquipmentOrderListHeaderType))
                    .ToList().ForEach(y => 
                        y.IsVisible = false
                    );
            }
            else
            {
                this.Items.Where(x => (x.GetType() == (int) ListItemType.TradeEquipmentOrderListHeaderType))
                    .ToList().ForEach(y => 
                        y.IsVisible = true
                    );
            }

            if (notifyDataSetChanged == true)
            {
                this.NotifyDataSetChanged();
            }
        }

        internal class TradeEquipmentOrderListHeaderViewHolder : RecyclerView.ViewHolder
        {
            /// <summary>
            /// These lookups use the same view ids as the item layout, so the header captions sit
            /// above the matching columns.
            /// </summary>
            public TextView tvName { get; set; }
            public TextView tvStock { get; set; }
            public TextView tvOrder { get; set; }

            public TradeEquipmentOrderListHeaderViewHolder(View itemView) : base(itemView)
            {
                tvName = itemView.FindViewById<TextView>(Resource.Id.tv_toel_name);
                tvStock = itemView.FindViewById<TextView>(Resource.Id.tv_toel_stock);
                tvOrder = itemView.FindViewById<TextView>(Resource.Id.tv_toel_order);

                var context = itemView.Context;
                this.tvName.Text = context.GetString(Resource.String.trade_equipment_order_position);
                this.tvOrder.Text = context.GetString(Resource.String.trade_equipment_order_product);
                this.tvStock.Text = context.GetString(Resource.String.trade_equipment_order_stock);
            }
        }

        internal class TradeEquipmentOrderListItemViewHolder : RecyclerView.ViewHolder
        {
            /// <summary>
            /// Receives the holder's adapter position and the raw text of the field.
            /// </summary>
            public delegate void TextEditHandler(int position, string newValue);

            public TextView tvName { get; set; }
            public TextView tvStock { get; set; }
            public TELREVIOEditText edtOrder { get; set; }

            public event TextEditHandler OrderChanged;

            public TradeEquipmentOrderListItemViewHolder (View itemView) : base(itemView)
            {
                tvName = itemView.FindViewById<TextView> (Resource.Id.tv_toel_name);
                tvStock = itemView.FindViewById<TextView> (Resource.Id.tv_toel_stock);
                edtOrder = itemView.FindViewById<TELREVIOEditText> (Resource.Id.tv_toel_order);

                // The order is committed only when focus leaves the field. The editor action just
                // calls HideKeyboard and does not raise OrderChanged itself.
                edtOrder.FocusChange += EdtOrder_FocusChange;
                edtOrder.EditorAction += (object s, TextView.EditorActionEventArgs e) =>
                {
                    edtOrder.HideKeyboard();
                };
            }

            private void EdtOrder_FocusChange(object s, View.FocusChangeEventArgs e)
            {
                if (!e.HasFocus)
                {
                    // AdapterPosition is read when the event fires, so a recycled holder reports
                    // its current row.
                    OrderChanged?.Invoke(this.AdapterPosition, this.edtOrder.Text);
                }
            }
        }

        /// <summary>
        /// Collects the details from all product rows, hidden ones included, and details marked
        /// invalid as well. Rows that were never edited and had no matching detail add nothing.
        /// </summary>
        public List<TransactionDetail> RetrieveTransactionItems()
        {
            var transactions = this.Items.Where(x => x.GetType()==(int)ListItemType.TradeEquipmentOrderListItemType)
                .Select(y => ((TradeEquipmentOrderListItem) y)).Select(p => p.TransactionDetailItem)
                .Where(td => td != null).ToList();
            return transactions;
        }

    }
}
