/*
 * Flattens a three-level accounting history into one list that a RecyclerView shows with three row
 * layouts: headers hold customer details, and details hold document items. UpdateAdapter walks the
 * source tree and copies each node into a new object. It applies the customer-search, date and
 * delayed-only filters, then rebuilds the debt and overdue totals from the bottom up before
 * calling NotifyDataSetChanged. GetItemViewType asks each ListItem for its row code, and
 * OnCreateViewHolder inflates the layout for that code. OnBindViewHolder casts both the holder and
 * the item by the same code, so an item's GetType value must match the holder built for its
 * position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using CUS;

namespace ZenviRo.Droid.Adapters
{
    /// <summary>
    /// Header
    /// </summary>
    public class AccountingHistoryHeader: ListItem
    {
        public string No { get; set; }
        public DateTime PeriodStart { get; set; }
        public DateTime PeriodEnd { get; set; }
        public string Category { get; set; }
        public string PriceType { get; set; }
        public decimal Credit { get; set; }
        /// <summary>
        /// Free text here, unlike the integer Delay of AccountingHistoryItem; it is displayed
        /// without formatting.
        /// </summary>
        public string Delay { get; set; }
        /// <summary>
        /// UpdateAdapter overwrites this with the sum of the filtered items' debt, so a value set
        /// by the caller is not what gets shown.
        /// </summary>
        public decimal Debt { get; set; }
        public decimal Depleted { get; set; }
        public bool Blocked { get; set; }
        /// <summary>
        /// ContractDebt and ContractOverdue are recomputed by UpdateAdapter from the items that
        /// pass the filters; values on the incoming header are not copied.
        /// </summary>
        public decimal ContractDebt { get; set; }
        public decimal ContractOverdue { get; set; }

        /// <summary>
        /// Detail
        /// </summary>
        public List<AccountingHistoryDetail> Details { get; set; } = new List<AccountingHistoryDetail>();

        /// <summary>
        /// Row code read by AccountingHistoryAdapter.GetItemViewType to choose the header layout
        /// and holder.
        /// </summary>
        public override int GetType()
        {
            return (int)RecyclerViewTypes.Header;
        }
    }

    /// <summary>
    /// Customer group under a header; UpdateAdapter rebuilds its Debt and Overdue as sums over the
    /// items that survive filtering.
    /// </summary>
    public class AccountingHistoryDetail : ListItem
    {
        public Customer Customer { get; set; }
        public decimal Debt { get; set; }
        public decimal Overdue { get; set; }
        /// <summary>
        /// Not copied by UpdateAdapter, so the rows it builds carry a null Id.
        /// </summary>
        public long? Id { get; set; }

        /// <summary>
        /// Item
        /// </summary>
        public List<AccountingHistoryItem> Items { get; set; } = new List<AccountingHistoryItem>();

        /// <summary>
        /// Row code for the customer-detail layout.
        /// </summary>
        public override int GetType()
        {
            return (int)RecyclerViewTypes.Detail;
        }
    }

    /// <summary>
    /// One document row; a positive Delay marks it overdue, which tints the row red and counts its
    /// Debt toward the overdue totals.
    /// </summary>
    public class AccountingHistoryItem : ListItem
    {
        public string DocNo { get; set; }
        public string DriverName { get; set; }
        /// <summary>
        /// Decides whether the driver-name TextView is Visible or Gone when the row is bound.
        /// </summary>
        public bool IsVisibleDriverName { get; set; }
        public DateTime Date { get; set; }
        public decimal Amount { get; set; }
        public decimal Debt { get; set; }
        public int Delay { get; set; }
        public long? DetailId { get; set; }

        /// <summary>
        /// Row code for the document-item layout.
        /// </summary>
        public override int GetType()
        {
            return (int)RecyclerViewTypes.Item;
        }
    }

    public class AccountingHistoryAdapter : RecyclerView.Adapter
    {
        #region Classes ..............................................................................
        /// <summary>
        /// Header
        /// </summary>
        internal class AccountingHistoryHeaderViewHolder : RecyclerView.ViewHolder
        {
            public TextView TextViewNo { get; set; }
            public TextView TextViewPeriod { get; set; }
            public TextView TextViewCategory { get; set; }
            public TextView TextViewPriceType { get; set; }
            public TextView TextViewCredit { get; set; }
            public TextView TextViewDelay { get; set; }
            public TextView TextViewDebt { get; set; }
            public TextView TextViewDepleted { get; set; }
            public TextView TextViewBlocked { get; set; }
            public TextView TextViewContractDebt { get; set; }
            public TextView TextViewContractOverdue { get; set; }

            /// <summary>
            /// Resolves each TextView once from the inflated header layout, so binding does not
            /// search the view tree again.
            /// </summary>
            public AccountingHistoryHeaderViewHolder(View itemView)
                : base(itemView)
            {
                TextViewNo = itemView.FindViewById<TextView>(Resource.Id.TextViewNo);
                TextViewPeriod = itemView.FindViewById<TextView>(Resource.Id.TextViewPeriod);
                TextViewCategory = itemView.FindViewById<TextView>(Resource.Id.TextViewCategory);
                TextViewPriceType = itemView.FindViewById<TextView>(Resource.Id.TextViewPriceType);
                TextViewCredit = itemView.FindViewById<TextView>(Resource.Id.TextViewCredit);
                TextViewDelay = itemView.FindViewById<TextView>(Resource.Id.TextViewDelay);
                TextViewDebt = itemView.FindViewById<TextView>(Resource.Id.TextViewDebt);
                TextViewDepleted = itemView.FindViewById<TextView>(Resource.Id.TextViewDepleted);
                TextViewBlocked = itemView.FindViewById<TextView>(Resource.Id.TextViewBlocked);
                TextViewContractDebt = itemView.FindViewById<TextView>(Resource.Id.TextViewContractDebt);
                TextViewContractOverdue = itemView.FindViewById<TextView>(Resource.Id.TextViewContractOverdue);
            }
        }

        /// <summary>
        /// Detail
        /// </summary>
        internal class AccountingHistoryDetailViewHolder : RecyclerView.ViewHolder
        {
            public TextView TextViewCustomerIdName { get; set; }
            public TextView TextViewCustomerAddress { get; set; }
            public TextView TextViewDebt { get; set; }
            public TextView TextViewOverdue { get; set; }

            /// <summary>
            /// Looks up the customer, debt and overdue views once per inflated detail row.
            /// </summary>
            public AccountingHistoryDetailViewHolder(View itemView)
                : base(itemView)
            {
                TextViewCustomerIdName = itemView.FindViewById<TextView>(Resource.Id.TextViewCustomerIdName);
                TextViewCustomerAddress = itemView.FindViewById<TextView>(Resource.Id.TextViewCustomerAddress);
                TextViewDebt = itemView.FindViewById<TextView>(Resource.Id.TextViewDebt);
                TextViewOverdue = itemView.FindViewById<TextView>(Resource.Id.TextViewOverdue);
            }
        }

        /// <summary>
        /// Item
        /// </summary>
        internal class AccountingHistoryItemViewHolder : RecyclerView.ViewHolder
        {
            public TextView TextViewDocNo { get; set; }
            public TextView TextViewDate { get; set; }
            public TextView TextViewAmount { get; set; }
            public TextView TextViewDebt { get; set; }
            public TextView TextViewDelay { get; set; }
            public TextView TextViewDriverName { get; set; }

            /// <summary>
            /// Caches the six item-row TextViews that OnBindViewHolder fills and recolours.
            /// </summary>
            public AccountingHistoryItemViewHolder(View itemView)
                : base(itemView)
            {
                TextViewDocNo = itemView.FindViewById<TextView>(Resource.Id.TextViewDocNo);
                TextViewDate = itemView.FindViewById<TextView>(Resource.Id.TextViewDate);
                TextViewAmount = itemView.FindViewById<TextView>(Resource.Id.TextViewAmount);
                TextViewDebt = itemView.FindViewById<TextView>(Resource.Id.TextViewDebt);
                TextViewDelay = itemView.FindViewById<TextView>(Resource.Id.TextViewDelay);
                TextViewDriverName = itemView.FindViewById<TextView>(Resource.Id.TextViewDriverName);
            }
        }
        #endregion ========== Classes ==========================================================================

        #region Members ..............................................................................
        /// <summary>
        /// Header periods use a four-digit year; item rows use ITEM_DATE_FORMAT with a two-digit
        /// year to fit the narrower row.
        /// </summary>
        private static readonly string HEADER_DATE_FORMAT = "dd.MM.yyyy";
        private static readonly string ITEM_DATE_FORMAT = "dd.MM.yy";

        /// <summary>
        /// Flattened rows in display order: each header is followed by its details, and each detail
        /// by its items. Items exposes this same list, not a copy.
        /// </summary>
        private List<ListItem> _items;
        /// <summary>
        /// Collection items
        /// </summary>
        public List<ListItem> Items => _items;
        #endregion Members ==========================================================================

        public AccountingHistoryAdapter() : base()
        {
            _items = new List<ListItem>();
        }

        /// <summary>
        /// Null-safe count; _items is created in the constructor, so zero only means there are no
        /// rows.
        /// </summary>
        public override int ItemCount => _items?.Count ?? default(int);

        /// <summary>
        /// Заполнение данных интерфейса.
        /// </summary>
        /// <param name="holder"></param>
        /// <param name="position"></param>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // The switch keys on the row code, so each cast below matches the holder type
            // OnCreateViewHolder built for that code.
            var item = GetItemViewType(position);

            switch (item)
            {
                case (int)RecyclerViewTypes.Header:
                    {
                        // Numbers are printed with decimal.ToString() in the current culture,
                        // Blocked prints as True or False, and the period shows as "start / end".
                        var header = _items[position] as AccountingHistoryHeader;
                        (holder as AccountingHistoryHeaderViewHolder).TextViewBlocked.Text = header.Blocked.ToString();
                        (holder as AccountingHistoryHeaderViewHolder).TextViewCategory.Text = header.Category;
                        (holder as AccountingHistoryHeaderViewHolder).TextViewContractDebt.Text = header.ContractDebt.ToString();
                        (holder as AccountingHistoryHeaderViewHolder).TextViewContractOverdue.Text = header.ContractOverdue.ToString();
                        (holder as AccountingHistoryHeaderViewHolder).TextViewCredit.Text = header.Credit.ToString();
                        (holder as AccountingHistoryHeaderViewHolder).TextViewDebt.Text = header.Debt.ToString();
                        (holder as AccountingHistoryHeaderViewHolder).TextViewDelay.Text = header.Delay;
                        (holder as AccountingHistoryHeaderViewHolder).TextViewDepleted.Text = header.Depleted.ToString();
                        (holder as AccountingHistoryHeaderViewHolder).TextViewNo.Text = header.No;
                        (holder as AccountingHistoryHeaderViewHolder).TextViewPeriod.Text = $"{header.PeriodStart.ToString(HEADER_DATE_FORMAT)} / {header.PeriodEnd.ToString(HEADER_DATE_FORMAT)}";
                        (holder as AccountingHistoryHeaderViewHolder).TextViewPriceType.Text = header.PriceType;
                        break;
                    }
                case (int)RecyclerViewTypes.Detail:
                    {
                        // Customer may be null; the ?. operator then leaves both customer texts
                        // null.
                        var header = _items[position] as AccountingHistoryDetail;
                        (holder as AccountingHistoryDetailViewHolder).TextViewCustomerAddress.Text = header.Customer?.DsAddress;
                        (holder as AccountingHistoryDetailViewHolder).TextViewCustomerIdName.Text = header.Customer?.DsCustomer;
                        (holder as AccountingHistoryDetailViewHolder).TextViewDebt.Text = header.Debt.ToString();
                        (holder as AccountingHistoryDetailViewHolder).TextViewOverdue.Text = header.Overdue.ToString();
                        break;
                    }
                case (int)RecyclerViewTypes.Item:
                    {
                        // Item rows carry the only conditional styling, handled after the texts
                        // are set.
                        var detail = _items[position] as AccountingHistoryItem;
                        (holder as AccountingHistoryItemViewHolder).TextViewAmount.Text = detail.Amount.ToString();
                        (holder as AccountingHistoryItemViewHolder).TextViewDate.Text = detail.Date.ToString(ITEM_DATE_FORMAT);
                        (holder as AccountingHistoryItemViewHolder).TextViewDebt.Text = detail.Debt.ToString();
                        (holder as AccountingHistoryItemViewHolder).TextViewDelay.Text = detail.Delay.ToString();
                        (holder as AccountingHistoryItemViewHolder).TextViewDocNo.Text = detail.DocNo;
                        (holder as AccountingHistoryItemViewHolder).TextViewDriverName.Text = detail.DriverName;
                        // The colour is reset to white on every bind because holders are recycled;
                        // without the reset, a reused holder that once showed a delayed row would
                        // stay red.
                        var color = Color.White;
                        // Only a strictly positive Delay counts as overdue; zero or negative keeps
                        // the text white.
                        if (detail.Delay > 0)
                            color = holder.ItemView.Context.Resources.GetColor(Resource.Color.DelayRedColor);
                        (holder as AccountingHistoryItemViewHolder).TextViewAmount.SetTextColor(color);
                        (holder as AccountingHistoryItemViewHolder).TextViewDate.SetTextColor(color);
                        (holder as AccountingHistoryItemViewHolder).TextViewDebt.SetTextColor(color);
                        (holder as AccountingHistoryItemViewHolder).TextViewDelay.SetTextColor(color);
                        (holder as AccountingHistoryItemViewHolder).TextViewDocNo.SetTextColor(color);
                        (holder as AccountingHistoryItemViewHolder).TextViewDriverName.SetTextColor(color);
                        (holder as AccountingHistoryItemViewHolder).TextViewDriverName.Visibility = detail.IsVisibleDriverName ? ViewStates.Visible : ViewStates.Gone;
                        break;
                    }
            }
        }

        /// <summary>
        /// Создаем интерфейсы.
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="viewType"></param>
        /// <returns></returns>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // One inflater serves all three layouts; attachToRoot is false because RecyclerView
            // attaches the row itself.
            var itemView = LayoutInflater.From(parent.Context);
            switch (viewType)
            {
                case (int)RecyclerViewTypes.Header:
                    return new AccountingHistoryHeaderViewHolder(itemView.Inflate(Resource.Layout.AccountingHistoryHeaderItem, parent, false));
                case (int)RecyclerViewTypes.Detail:
                    return new AccountingHistoryDetailViewHolder(itemView.Inflate(Resource.Layout.AccountingHistoryDetailItem, parent, false));
                case (int)RecyclerViewTypes.Item:
                    return new AccountingHistoryItemViewHolder(itemView.Inflate(Resource.Layout.AccountingHistoryItem, parent, false));
            }

            // An unknown view type yields no holder.
            return null;
        }

        /// <summary>
        /// Type of view item.
        /// </summary>
        /// <param name="position"></param>
        /// <returns></returns>
        public override int GetItemViewType(int position)
        {
            // Delegates to the item's own GetType override, so the row code lives with the data
            // object.
            return _items[position].GetType();
        }

        /// <summary>
        /// Update adapter
        /// </summary>
        /// <param name="headerItems"></param>
        /// <param name="dateFilter"></param>
        /// <param name="showOnlyDelayed"></param>
        public void UpdateAdapter(List<AccountingHistoryHeader> headerItems, DateTime? dateFilter = null, bool? showOnlyDelayed = null, string customerSearchString = "")
        {
            // Rebuilds from scratch on every call. Previous rows are dropped and fresh objects are
            // created, so the caller's lists are read but not modified.
            _items.Clear();

            // A null list yields an empty adapter.
            foreach (var header in headerItems ?? new List<AccountingHistoryHeader>())
            {
                var newHeader = new AccountingHistoryHeader();
                // Per-header running sums; total only mirrors debt at the end.
                var debt = default(decimal);
                var overdue = default(decimal);
                var total = default(decimal);

                // Only the descriptive fields are copied; the money totals are computed below from
                // the filtered items.
                newHeader.Category = header.Category;
                newHeader.Blocked = header.Blocked;
                newHeader.Credit = header.Credit;
                newHeader.Delay = header.Delay;
                newHeader.Depleted = header.Depleted;
                newHeader.No = header.No;
                newHeader.PeriodEnd = header.PeriodEnd;
                newHeader.PeriodStart = header.PeriodStart;
                newHeader.PriceType = header.PriceType;

                // The header is added before its details and stays even when no detail passes the
                // search.
                _items.Add(newHeader);

                // Details, and each detail's Items, are enumerated directly, so both must be
                // non-null.
                foreach (var detail in header.Details)
                {
                    var newDetail = new AccountingHistoryDetail();
                    var subDebt = default(decimal);
                    var subOverdue = default(decimal);

                    newDetail.Customer = detail.Customer;

                    // Matching is a case-insensitive substring test on customer name or address.
                    // An empty or whitespace search keeps every customer; a detail without a
                    // customer, name or address does not match on the missing part.
                    if (string.IsNullOrWhiteSpace(customerSearchString) ||
                        newDetail.Customer?.DsCustomer?.ToLower().Contains(customerSearchString.ToLower()) == true ||
                        newDetail.Customer?.DsAddress?.ToLower().Contains(customerSearchString.ToLower()) == true)
                    {
                        // A matching detail is added before its items even if none of them pass
                        // the date or delay filters; it then shows zero debt and zero overdue.
                        _items.Add(newDetail);

                        foreach (var item in detail.Items)
                        {
                            // With no dateFilter every item passes; otherwise only items whose
                            // Date.IsEqualTo the filter date are kept.
                            if (dateFilter == null || (item.Date.IsEqualTo((DateTime)dateFilter)))
                            {
                                // A null or false showOnlyDelayed keeps every item; true keeps
                                // only items with Delay > 0.
                                if (!showOnlyDelayed.GetValueOrDefault() || item.Delay > 0)
                                {
                                    var newItem = new AccountingHistoryItem();
                                    newItem.Amount = item.Amount;
                                    newItem.Date = item.Date;
                                    newItem.Debt = item.Debt;
                                    newItem.Delay = item.Delay;
                                    newItem.DocNo = item.DocNo;
                                    newItem.DriverName = item.DriverName;
                                    newItem.IsVisibleDriverName = item.IsVisibleDriverName;

                                    _items.Add(newItem);
                                    // Every kept item adds to the detail's debt, and delayed ones
                                    // also add the same Debt to overdue. Example: Debt 100 with
                                    // Delay 0 and Debt 40 with Delay 3 give subDebt 140 and
                                    // subOverdue 40.
                                    subDebt += item.Debt;

                                    if (item.Delay > 0)
                                        subOverdue += item.Debt;
                                }
                            }
                        }

                        // Totals are set after the detail was already added to _items; binding
                        // reads the object, so the later assignment is what gets shown.
                        newDetail.Debt = subDebt;
                        newDetail.Overdue = subOverdue;
                        debt += subDebt;
                        overdue += subOverdue;
                    }
                }

                // The header's Debt and ContractDebt both get the sum over its matching details,
                // and ContractOverdue gets the overdue sum. Details of 140/40 and 60/0 give debt
                // 200 and overdue 40.
                total = debt;
                newHeader.ContractDebt = debt;
                newHeader.ContractOverdue = overdue;
                newHeader.Debt = total;
            }

            // Full refresh; no per-range notifications are sent.
            NotifyDataSetChanged();
        }
    }
}
