/*
 * A RecyclerView adapter that lists the cash collection open items as a single section with one
 * row per item. The sectioned base adapter asks for the number of sections and rows, then calls
 * the create and bind methods for the section header and for each row. Each row shows the item's
 * document number, posting date, unclosed amount, delay text and customer address. A separator is
 * shown under every row except the last.
 */
using System.Collections.Generic;

using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

using ZenviRo.Droid.Library;
using ZenviRo.Droid.UI.Adapters;

namespace ZenviRo.Droid.UI.CashCollection
{
    public class CashCollectionActivityOpenItemAdapter : SectionedRecyclerViewAdapter
    {
        #region Properties

        /// <summary>
        /// This is the list reference passed to the constructor; it must not be null, because
        /// RowsInSection reads its Count.
        /// </summary>
        private List<ACC.OpenItem> OpenItems { get; set; }
        #endregion

        #region Constructor

        public CashCollectionActivityOpenItemAdapter(List<ACC.OpenItem> openItems)
        {
            OpenItems = openItems;
        }

        #endregion

        #region Private classes

        /// <summary>
        /// The section header binds no data, so its holder keeps no view references.
        /// </summary>
        internal class SectionHolder : RecyclerView.ViewHolder
        {
            public SectionHolder(View view) : base(view) { }
        }

        internal class ItemHolder : RecyclerView.ViewHolder
        {
            public TextView txvOpenItemNo { get; set; }
            public TextView txvOpenItemDate { get; set; }
            public TextView txvOpenItemDebtSum { get; set; }
            public TextView txvOpenItemDaysDelay { get; set; }
            public TextView txvOpenItemAddress { get; set; }
            public View vwOpenItemSeparator { get; set; }

            /// <summary>
            /// Views are looked up once per holder, so binding a recycled row only assigns values.
            /// </summary>
            public ItemHolder(View view) : base(view)
            {
                txvOpenItemNo = view.FindViewById<TextView>(Resource.Id.listitem_cash_collection_section_txvOpenItemNo);
                txvOpenItemDate = view.FindViewById<TextView>(Resource.Id.listitem_cash_collection_section_txvOpenItemDate);
                txvOpenItemDebtSum = view.FindViewById<TextView>(Resource.Id.listitem_cash_collection_section_txvOpenItemDebtSum);
                txvOpenItemDaysDelay = view.FindViewById<TextView>(Resource.Id.listitem_cash_collection_section_txvOpenItemDaysDelay);
                txvOpenItemAddress = view.FindViewById<TextView>(Resource.Id.listitem_cash_collection_section_txvOpenItemAddress);
                vwOpenItemSeparator = view.FindViewById<View>(Resource.Id.listitem_cash_collection_section_vwOpenItemSeparator);
            }
        }

        #endregion

        /// <summary>
        /// There is always one section, and its header is inflated from
        /// listitem_cash_collection_section.
        /// </summary>
        public override int NumbersOfSections()
        {
            return 1;
        }

        public override int RowsInSection(int section)
        {
            return OpenItems.Count;
        }

        public override RecyclerView.ViewHolder OnCreateSectionViewHolder(ViewGroup parent)
        {
            View view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.listitem_cash_collection_section, parent, false);

            return new SectionHolder(view);
        }

        public override void OnBindSectionViewHolder(RecyclerView.ViewHolder holder, int section)
        {
            //Не используется
        }

        public override RecyclerView.ViewHolder OnCreateItemViewHolder(ViewGroup parent)
        {
            View view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.listitem_cash_collection, parent, false);

            return new ItemHolder(view);
        }

        public override void OnBindItemViewHolder(RecyclerView.ViewHolder holder, ZenviRo.Droid.UI.Adapters.SectionedRecyclerViewAdapter.IndexPath indexPath)
        {
            var itemHolder = holder as ItemHolder;
            // A null ItemIndex falls back to the first item.
            var openItem = OpenItems[indexPath.ItemIndex.GetValueOrDefault()];

            itemHolder.txvOpenItemNo.Text = openItem.DsDocumentNumber;
            // The date uses the short date pattern, and the amount is formatted with N2 (two
            // decimals) under the current culture.
            itemHolder.txvOpenItemDate.Text = $"{openItem.DtPosted:d}";
            itemHolder.txvOpenItemDebtSum.Text = $"{openItem.MtUnclosedAmount:N2} {Global.CurrencySymbol}";
            itemHolder.txvOpenItemDaysDelay.Text = openItem.DsDelayDescription;
            // The item's Customer must be non-null here.
            itemHolder.txvOpenItemAddress.Text = openItem.Customer.DsAddress;
            // With three items, rows 0 and 1 show the separator and row 2 hides it. A null
            // ItemIndex makes the lifted comparison false, so the separator is hidden in that
            // case.
            itemHolder.vwOpenItemSeparator.Visibility = indexPath.ItemIndex < OpenItems.Count - 1 ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}
