/*
 * Backs a sectioned RecyclerView where each section is a contract group and each row is one open
 * item in that group. ReloadData builds the groups with
 * OpenItemContractGroup.CreateFromOpenItemList, replaces both stored lists and redraws everything.
 * The holders report flat adapter positions; the adapter turns these into section and row indexes
 * through GetIndexPathWithPosition before looking up the item. The section button raises
 * CashOrderDocumentClicked with its group, and a long press raises OpenItemLongClicked with the
 * item. A checkbox change toggles the row's stored IsChecked flag, recomputes SelectedTotalDebts
 * over every group and raises OpenItemChecked.
 */
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using ZenviRo.Droid.UI.Adapters;
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Widget;
using ACC;
using Android.Content;
using Android.Graphics;

namespace ZenviRo.Droid.UI.CashCollection {
    public class CashCollectionSingleContractAdapter : SectionedRecyclerViewAdapter {

        /// <summary>
        /// Flat list as last given to ReloadData; binding and lookups read OpenItemGroups instead.
        /// </summary>
        public List<OpenItem> OpenItems { get; private set; } = new List<OpenItem>();

        /// <summary>
        /// Checked state is stored in the OpenItemHolder entries of these groups, so it survives
        /// view recycling but is discarded when ReloadData rebuilds the groups.
        /// </summary>
        private List<OpenItemContractGroup> OpenItemGroups { get; set; } = new List<OpenItemContractGroup>();

        public long? IdCustomer { get; set; }

        /// <summary>
        /// Null until the first check change, then the sum of MtUnclosedAmount over every checked
        /// item.
        /// </summary>
        public decimal? SelectedTotalDebts { get; set; }

        #region Events

        public event EventHandler<OpenItemContractGroup> CashOrderDocumentClicked;

        protected virtual void OnCashOrderDocumentClicked(OpenItemContractGroup contract)
        {
            CashOrderDocumentClicked?.Invoke(this, contract);
        }

        public event EventHandler<OpenItem> OpenItemLongClicked;

        protected virtual void OnOpenItemLongClicked(OpenItem openItem)
        {
            OpenItemLongClicked?.Invoke(this, openItem);
        }

        public event EventHandler<decimal?> OpenItemChecked;

        /// <summary>
        /// Subscribers receive the current SelectedTotalDebts property.
        /// </summary>
        protected virtual void OnOpenItemChecked(decimal? selectedTotalDebts)
        {
            OpenItemChecked?.Invoke(this, this.SelectedTotalDebts);
        }

        #endregion

        public CashCollectionSingleContractAdapter(long? idCustomer) {
            IdCustomer = idCustomer;
        }

        public void ReloadData(List<OpenItem> openItems) {

            List<OpenItemContractGroup> openItemGroups = OpenItemContractGroup.CreateFromOpenItemList(openItems);

            OpenItems.ReplaceAllExistingItems(openItems);
            OpenItemGroups.ReplaceAllExistingItems(openItemGroups);

            // A full refresh, so section and row counts are read again from the new groups.
            NotifyDataSetChanged();
        }

        public override int NumbersOfSections() {
            return OpenItemGroups?.Count ?? 0;
        }

        public override int RowsInSection(int section) {
            // A group whose OpenItems is null shows no rows.
            return OpenItemGroups?[section].OpenItems?.Count ?? 0;
        }

        public override RecyclerView.ViewHolder OnCreateSectionViewHolder(ViewGroup parent) {

            View v = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.customer_section, parent, false);
            SectionHolder viewHolder = new SectionHolder(v);

            // Attached once for each created holder. It reads the section from the button's Tag,
            // which OnBindSectionViewHolder sets, so a recycled holder reports the section it
            // currently shows.
            viewHolder.btnCashOrderDocument.Click += (sender, e) => {
                int position = (int)viewHolder.btnCashOrderDocument.Tag;
                OpenItemContractGroup contract = OpenItemGroups[position];
                OnCashOrderDocumentClicked(contract);
            };

            return viewHolder;
        }

        public override void OnBindSectionViewHolder(RecyclerView.ViewHolder holder, int section) {

            SectionHolder sectionHolder = holder as SectionHolder;
            OpenItemContractGroup openItemContractGroup = OpenItemGroups[section];

            sectionHolder.txvContractInfo.Text = openItemContractGroup.Contract.GetContractDescriptionWithPayer();
            // Both amounts use N2 with two decimals: the first counts only this customer's share
            // of the contract, the second the whole contract.
            sectionHolder.txvPayableAmountForCustomer.Text = $"{openItemContractGroup.GetTotalDebitForCustomer(IdCustomer):N2}";
            sectionHolder.txvPayableAmountForContract.Text = $"{openItemContractGroup.GetTotalDebit():N2}";
            sectionHolder.btnCashOrderDocument.Tag = section;

        }

        public override RecyclerView.ViewHolder OnCreateItemViewHolder(ViewGroup parent) {

            View view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.open_item_summary, parent, false);
            ItemHolder itemHolder = new ItemHolder(view);

            itemHolder.LongClick += (sender, e) => {
                // A negative position means the holder is not currently bound to an adapter
                // position, so the press is ignored.
                if (e < 0) return;
                IndexPath indexPath = GetIndexPathWithPosition(e);
                OpenItemHolder openItemHolder = GetOpenItemWithIndexPath(indexPath);
                OnOpenItemLongClicked(openItemHolder.OpenItem);
            };

            return itemHolder;
        }

        public override void OnBindItemViewHolder(RecyclerView.ViewHolder holder, IndexPath indexPath) {

            ItemHolder itemHolder = holder as ItemHolder;

            // Es preciso desasociar el evento pues las vistas se renderizan de manera repetida
            itemHolder.CheckedChanged -= ViewHolder_CheckedChanged;

            OpenItemHolder openItemHolder = GetOpenItemWithIndexPath(indexPath);

            // Rows for this customer use one pair of alternating shades and rows for other
            // customers under the same contract use another; even row indexes take the first shade
            // of each pair.
            if (openItemHolder.OpenItem.IdCustomer.Equals(IdCustomer)) {
                itemHolder.llItem.SetBackgroundColor(Color.ParseColor(indexPath.ItemIndex % 2 == 0 ? "#F0B841" : "#E29E12"));
            } else {
                itemHolder.llItem.SetBackgroundColor(Color.ParseColor(indexPath.ItemIndex % 2 == 0 ? "#384654" : "#5C6976"));
            }

            // The handler is detached while this is set, so restoring the stored state during
            // binding does not count as a user toggle.
            itemHolder.chkSelectItem.Checked = openItemHolder.IsChecked;
            itemHolder.txvDocumentNumber.Text = openItemHolder.OpenItem.DsInvoiceNumber;
            // A missing posting date shows as the default DateTime, and missing amounts show as
            // 0.00.
            itemHolder.txvShipmentDate.Text = openItemHolder.OpenItem.DtPosted.GetValueOrDefault().ToShortDateString();
            itemHolder.txvInvoiceDebt.Text = openItemHolder.OpenItem.MtUnclosedAmount.GetValueOrDefault().ToString("N2");
            itemHolder.txvInvoiceAmount.Text = openItemHolder.OpenItem.MtAmount.GetValueOrDefault().ToString("N2");
            itemHolder.txvDaysDelay.Text = openItemHolder.OpenItem.DsDelayDescription;
            itemHolder.txvAddressAndAgentName.Text = $"{openItemHolder.OpenItem.Customer.DsAddress}{"/"} {openItemHolder.OpenItem.DsAgent}";
            // The icon is hidden when FlAllowCorrection is true and shown when it is false.
            itemHolder.ivAllowCorrection.Visibility = openItemHolder.OpenItem.FlAllowCorrection ? ViewStates.Gone : ViewStates.Visible;

            // Volvemos a asociar el evento al bindear
            itemHolder.CheckedChanged += ViewHolder_CheckedChanged;
        }

        private OpenItemHolder GetOpenItemWithIndexPath(IndexPath indexPath) {
            OpenItemContractGroup contract = OpenItemGroups[indexPath.SectionIndex];
            // A null row index falls back to row 0.
            OpenItemHolder openItem = contract.OpenItems[indexPath.ItemIndex.GetValueOrDefault()];
            return openItem;
        }

        private void ViewHolder_CheckedChanged(object sender, int e) {
            if (e < 0) return;
            IndexPath indexPath = GetIndexPathWithPosition(e);

            OpenItemHolder openItem = GetOpenItemWithIndexPath(indexPath);
            // Flips the stored flag instead of reading the checkbox, which relies on binding
            // having set the checkbox from that same flag.
            openItem.IsChecked = !openItem.IsChecked;

            // Sum over nullable decimals skips nulls, and with nothing checked it gives 0. For
            // example, checked items of 10.00 and 20.50 give 30.50.
            SelectedTotalDebts = OpenItemGroups
                .SelectMany(w => w.OpenItems)
                .Where(z => z.IsChecked)
                .Select(k => k.OpenItem)
                .Sum(s => s.MtUnclosedAmount);

            OnOpenItemChecked(SelectedTotalDebts);
        }

        internal class SectionHolder : RecyclerView.ViewHolder {

            public LinearLayout llItem { get; set; }

            public TextView txvContractInfo { get; set; }

            public TextView txvPayableAmountForCustomer { get; set; }

            public TextView txvPayableAmountForContract { get; set; }

            public Button btnCashOrderDocument { get; set; }

            public SectionHolder(View view) : base(view) {
                llItem = view.FindViewById<LinearLayout>(Resource.Id.llItem);
                txvContractInfo = view.FindViewById<TextView>(Resource.Id.txvContractInfo);
                txvPayableAmountForCustomer = view.FindViewById<TextView>(Resource.Id.txvPayableAmountForCustomer);
                txvPayableAmountForContract = view.FindViewById<TextView>(Resource.Id.txvPayableAmountForContract);;
                btnCashOrderDocument = view.FindViewById<Button>(Resource.Id.btnCashOrderDocument);
            }
        }

        /// <summary>
        /// Turns view events into events that carry the holder's adapter position, so the adapter
        /// can find the item without keeping a reference to it.
        /// </summary>
        internal class ItemHolder : RecyclerView.ViewHolder {

            public LinearLayout llItem { get; set; }

            public AppCompatCheckBox chkSelectItem { get; set; }

            public TextView txvDocumentNumber { get; set; }

            public TextView txvShipmentDate { get; set; }

            public TextView txvInvoiceDebt { get; set; }

            public TextView txvInvoiceAmount { get; set; }

            public TextView txvDaysDelay { get; set; }

            public TextView txvAddressAndAgentName { get; set; }

            public ImageView ivAllowCorrection { get; set; }

            public event EventHandler<int> LongClick;

            protected virtual void OnLongClick(int position)
            {
                LongClick?.Invoke(this, position);
            }

            public event EventHandler<int> CheckedChanged;

            protected virtual void OnCheckedChanged(int position)
            {
                CheckedChanged?.Invoke(this, position);
            }

            public ItemHolder(View view) : base(view) {
                llItem = view.FindViewById<LinearLayout>(Resource.Id.llItem);
                chkSelectItem = view.FindViewById<AppCompatCheckBox>(Resource.Id.chkSelectItem);
                txvDocumentNumber = view.FindViewById<TextView>(Resource.Id.txvDocumentNumber);
                txvShipmentDate = view.FindViewById<TextView>(Resource.Id.txvShipmentDate);
                txvInvoiceDebt = view.FindViewById<TextView>(Resource.Id.txvInvoiceDebt);
                txvInvoiceAmount = view.FindViewById<TextView>(Resource.Id.txvInvoiceAmount);
                txvDaysDelay = view.FindViewById<TextView>(Resource.Id.txvDaysDelay);
                txvAddressAndAgentName = view.FindViewById<TextView>(Resource.Id.txvAddressAndAgentName);
                ivAllowCorrection = view.FindViewById<ImageView>(Resource.Id.ivAllowCorrection);

                // AdapterPosition is read when the event fires rather than at construction, so a
                // recycled holder reports its current position.
                ItemView.LongClick += (s, e) => OnLongClick(AdapterPosition);
                chkSelectItem.CheckedChange += (s, e) => OnCheckedChanged(AdapterPosition);
            }
        }
    }
}
