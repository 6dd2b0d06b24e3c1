/*
 * Turns a flat list of equipment balances into RecyclerView rows grouped by main customer.
 * UpdateAdapter rebuilds Items so that each main customer gets a group row, a column-header row
 * and one row per balance. GetItemViewType reads each row's type from its model,
 * OnCreateViewHolder inflates the matching layout, and OnBindViewHolder fills the group and
 * balance rows. Only balance rows react to taps: the view holder reports its adapter position, and
 * ViewHolder_ItemClick turns that position into the balance raised through ItemClick.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary;

namespace ZenviRo.Droid.TradeEquipment
{
    public class TradeEquipmentListAdapter : RecyclerView.Adapter
    {
        #region Properties

        /// <summary>
        /// These are the flattened rows, mixing three model types; a row's index here is its
        /// RecyclerView position.
        /// </summary>
        private List<ListItem> Items { get; set; } = new List<ListItem>();

        #endregion

        #region Events

        public event EventHandler<POS.Balance> ItemClick;

        #endregion

        #region Constructors

        public TradeEquipmentListAdapter(List<POS.Balance> balances)
        {
            // No NotifyDataSetChanged is needed here, since nothing is observing the adapter while
            // it is being constructed.
            this.UpdateAdapter(balances);
        }

        #endregion

        #region Methods

        private void ViewHolder_ItemClick(object sender, int position)
        {
            // AdapterPosition is -1 (RecyclerView.NoPosition) when the holder is not tied to a
            // row, for example while a layout update is pending, and such clicks are dropped.
            if (position < 0) return;
            // Only balance-row holders subscribe to this handler, so the position always points at
            // a TradeEquipmentListItem.
            var item = Items[position] as TradeEquipmentListItem;
            this.ItemClick?.Invoke(sender, item.BalanceItem);
        }

        public void UpdateAdapter(List<POS.Balance> balances, bool notifyDatasetChanged = false)
        {
            // A null list leaves the current rows untouched, while an empty list clears them.
            if (balances == null) return;

            this.Items.Clear();

            
            // GroupBy keeps groups in order of first appearance, and the first balance of each
            // group supplies the title. For example, balances Fridge (main 5), Cooler (main 7) and
            // Banner (main 5) give seven rows: group 5, header, Banner, Fridge, group 7, header,
            // Cooler.
            foreach (var payer in balances.GroupBy(x => x.IdMainCustomer).Select(g => g.First()).ToList())
            {
                    
                    var groupItem = new TradeEquipmentGroupItem() { Title = payer.MainCustomer.DsCustomer };
                    this.Items.Add(groupItem);
                    this.Items.Add(new TradeEquipmentListHeaderItem());

                    // Balances within a group are sorted by product name. A balance without a
                    // product has a null key, which sorts before any name.
                    foreach (var item in balances.Where(x => x.IdMainCustomer == payer.IdMainCustomer).OrderBy(o => o.Product?.DsProduct).ToList())
                    {
                        this.Items.Add(new TradeEquipmentListItem() { BalanceItem = item });
                    }
                
            }

            // Callers refreshing an adapter that is already attached must pass true, otherwise the
            // RecyclerView keeps showing the old rows.
            if (notifyDatasetChanged)
            {
                this.NotifyDataSetChanged();
            }
        }

        public override int GetItemViewType(int position)
        {
            // Each model's GetType returns its TradeEquipmentListItemTypeEnum value, which
            // OnCreateViewHolder and OnBindViewHolder both switch on.
            return this.Items[position].GetType();
        }

        public override int ItemCount
        {
            get
            {
                return this.Items.Count;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // Header rows need no binding, because their captions are set when their holder is
            // created.
            int viewType = this.GetItemViewType(position);
            if (viewType == (int)TradeEquipmentListItemTypeEnum.Group)
            {
                var item = this.Items[position] as TradeEquipmentGroupItem;
                (holder as TradeEquipmentGroupHeaderViewHolder).tvPayer.Text = item.Title;
            }
            else if (viewType == (int)TradeEquipmentListItemTypeEnum.Item)
            {
                var item = this.Items[position] as TradeEquipmentListItem;
                (holder as TradeEquipmentListItemViewHolder).tvName.Text = item.BalanceItem.Product?.DsProduct;

                var vh = holder as TradeEquipmentListItemViewHolder;
                // The installed column shows the balance quantity as plain text.
                vh.tvInstalled.Text = item.BalanceItem.MtQuantity.ToString();
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var inflater = LayoutInflater.From(parent.Context);

            if (viewType == (int)TradeEquipmentListItemTypeEnum.Group)
            {
                var view = inflater.Inflate(Resource.Layout.TradeEquipmentItemGroupHeader, parent, false);
                return new TradeEquipmentGroupHeaderViewHolder(view);
            }
            else if (viewType == (int)TradeEquipmentListItemTypeEnum.Header)
            {
                var view = inflater.Inflate(Resource.Layout.TradeEquipmentProductsListHeader, parent, false);
                return new TradeEquipmentListHeaderViewHolder(view);
            }
            else
            {
                // Any type other than group or header falls through to here and gets a clickable
                // balance-row holder.
                var view = inflater.Inflate(Resource.Layout.TradeEquipmentProductsListItem, parent, false);

                var viewHolder = new TradeEquipmentListItemViewHolder(view);
                // Removing the handler before adding it keeps at most one subscription per holder.
                viewHolder.ItemClick -= ViewHolder_ItemClick;
                viewHolder.ItemClick += ViewHolder_ItemClick;

                return viewHolder;
            }
        }

        #endregion

        #region Models

        internal class TradeEquipmentGroupItem : ListItem
        {
            public string Title { get; set; }

            public override int GetType()
            {
                return (int)TradeEquipmentListItemTypeEnum.Group;
            }
        }

        internal class TradeEquipmentListHeaderItem : ListItem
        {
            public override int GetType()
            {
                return (int)TradeEquipmentListItemTypeEnum.Header;
            }
        }

        internal class TradeEquipmentListItem : ListItem
        {
            public POS.Balance BalanceItem { get; set; }

            public override int GetType()
            {
                return (int)TradeEquipmentListItemTypeEnum.Item;
            }
        }

        #endregion


        #region ViewHolders

        internal class TradeEquipmentGroupHeaderViewHolder : RecyclerView.ViewHolder
        {
            public TextView tvPayer { get; set; }

            public TradeEquipmentGroupHeaderViewHolder(View itemView) : base(itemView)
            {
                this.tvPayer = itemView.FindViewById<TextView>(Resource.Id.tvPayer);
            }
        }

        internal class TradeEquipmentListHeaderViewHolder : RecyclerView.ViewHolder
        {

            public TextView tvNameHeader { get; set; }
            public TextView tvInstalledHeader { get; set; }

            public TradeEquipmentListHeaderViewHolder(View itemView) : base(itemView)
            {
                this.tvNameHeader = this.ItemView.FindViewById<TextView>(Resource.Id.tvNameHeader);
                this.tvInstalledHeader = this.ItemView.FindViewById<TextView>(Resource.Id.tvInstalledHeader);

                var ctx = itemView.Context;
                // The fixed captions are written once here, since OnBindViewHolder skips header
                // rows.
                tvNameHeader.Text = ctx.GetString(Resource.String.TradeEquipmentListAdapter_Product);
                tvInstalledHeader.Text = ctx.GetString(Resource.String.TradeEquipmentListAdapter_Installed);
            }
        }

        internal class TradeEquipmentListItemViewHolder : RecyclerView.ViewHolder
        {
            public event EventHandler<int> ItemClick;

            public TextView tvName { get; set; }

            public TextView tvInstalled { get; set; }

            public TradeEquipmentListItemViewHolder(View itemView) : base(itemView)
            {
                this.tvName = itemView.FindViewById<TextView>(Resource.Id.tvName);
                this.tvInstalled = itemView.FindViewById<TextView>(Resource.Id.tvInstalled);

                // The position is read at click time rather than at construction, so it follows
                // whatever row the recycled holder is currently bound to.
                this.ItemView.Click += (s, e) => this.ItemClick?.Invoke(s, this.AdapterPosition);
            }
        }
        #endregion
    }
}
