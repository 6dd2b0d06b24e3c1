/*
 * Shows the accounting history of one customer, whose id arrives in the intent: one header per
 * current active contract linked to that customer, each holding that contract's open items grouped
 * by the customer they were posted to, plus a debt total and an overdue total. OnCreate loads the
 * customer, binds the views and then calls StartUp, which builds HistoryItems once and hands them
 * to the adapter. Search text, a date and an only-delayed flag are kept in fields. Every change to
 * any one of them passes all three to UpdateAdapter and then calls CalculateTotals, so the filters
 * combine and the totals follow what is shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.OS;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Widget;
using Android.Views;

using ACC;
using CUS;
using PRD;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.Dialogs;
using ZenviRo.Droid.Library;

using EventArgs = System.EventArgs;
using SearchView = Android.Support.V7.Widget.SearchView;
using DatePickerDialog = ZenviRo.Droid.Dialogs.DatePickerDialog;

namespace ZenviRo.Droid.Activities
{
    /// <summary>
    /// Because orientation and screen size changes are handled by the activity itself, rotation
    /// does not recreate it, so the built list and the current filter values are kept.
    /// </summary>
    [Activity(Label = "@string/AccountingHistoryActivity_Title", WindowSoftInputMode = SoftInput.StateHidden, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class AccountingHistory : BaseActivity
    {
        /// <summary>
        /// Intent extra key holding the customer id; a missing extra reads as 0.
        /// </summary>
        public const string IdCustomerLongKey = "IdCustomerLongKey";
        #region "---------- Fields ----------"
        static readonly string DATE_FORMAT = "dd MMM yyyy";
        CheckBox cbAccountingHistoryOnlyDelayed;
        TextView tvAccountingHistoryDateFilter;

        TextView tvAccountingHistoryTotalDebt;
        TextView tvAccountingHistoryPayerErpCode;
        TextView tvAccountingHistoryTotalOverdue;

        RecyclerView rcvAccountingHistory;
        #endregion

        #region "---------- Properties ----------"
        SearchView mnuSvHistorySearch { get; set; }
        Customer Customer { get; set; }
        List<AccountingHistoryHeader> HistoryItems;
        AccountingHistoryAdapter HistoryAdapter;
        /// <summary>
        /// These three fields are the current filters. They start as no date, no delayed flag (null
        /// until the checkbox is first toggled) and empty text.
        /// </summary>
        DateTime? selectedDate;
        bool? showOnlyDelayed;
        string searchText = "";
        #endregion

        #region "---------- Override Methods ----------"
        public override int? ToolbarIconResourceId { get { return Resource.Drawable.ic_action_account_balance_50;  } }
        public override int? ToolbarSubTitleTextAppearanceResourceId { get { return Resource.Style.EditText_ToolbarTitle; } }
        public override int? ToolbarBackgroundColorResourceId { get { return Resource.Color.Yellow; } }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.accountingHistoryLayout);

            // GetLongExtra returns 0 when the extra is absent, so Customer.GetInstance is then
            // asked for id 0.
            Customer = Customer.GetInstance(Intent.GetLongExtra(IdCustomerLongKey, 0));

            SetSubtitle(Customer.DsCustomer);
            SetControlsAndEvents();
            StartUp();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.menu_pantry, menu);
            var item = menu.FindItem(Resource.Id.mnuPantrySearch);

            mnuSvHistorySearch = MenuItemCompat.GetActionView(item) as SearchView;
            mnuSvHistorySearch.QueryTextChange += MnuSvHistorySearch_QueryTextChange;
            mnuSvHistorySearch.QueryTextSubmit += (s, e) =>
            {
                mnuSvHistorySearch.ClearFocus();
                e.Handled = true;
            };


            // The search box opens pre-filled with this customer's name only when some contract
            // holds open items posted to this customer itself. Submitting the query runs the
            // filter at once, so the list starts narrowed to that customer.
            if (Customer.AllContractCustomers.Any(cc => cc.Contract.OpenItems.Any(o => o.IdCustomer.Equals(Customer.IdCustomer))))
            {
                item.ExpandActionView();
                mnuSvHistorySearch.SetQuery(Customer.DsCustomer, true);
            }

            return base.OnCreateOptionsMenu(menu);
        }
        #endregion

        #region "---------- Methods ----------"
        void SetControlsAndEvents()
        {
            cbAccountingHistoryOnlyDelayed = FindViewById<CheckBox>(Resource.Id.cbAccountingHistoryOnlyDelayed);
            tvAccountingHistoryDateFilter = FindViewById<TextView>(Resource.Id.tvAccountingHistoryDateFilter);
            tvAccountingHistoryTotalDebt = FindViewById<TextView>(Resource.Id.tvAccountingHistoryTotalDebt);
            tvAccountingHistoryPayerErpCode = FindViewById<TextView>(Resource.Id.tvAccountingHistoryPayerErpCode);
            tvAccountingHistoryTotalOverdue = FindViewById<TextView>(Resource.Id.tvAccountingHistoryTotalOverdue);
            rcvAccountingHistory = FindViewById<RecyclerView>(Resource.Id.rcvAccountingHistory);
            rcvAccountingHistory.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));

            tvAccountingHistoryDateFilter.Click += _tvAccountingHistoryDateFilter_Click;
            cbAccountingHistoryOnlyDelayed.CheckedChange += _cbAccountingHistoryOnlyDelayed_CheckedChange;
        }

        void StartUp()
        {
            HistoryItems = new List<AccountingHistoryHeader>();
            HistoryAdapter = new AccountingHistoryAdapter();

            rcvAccountingHistory.SetAdapter(HistoryAdapter);



            // Shows the ERP code of the main customer of the first payer. With no payers, the
            // null-conditional makes the text null.
            tvAccountingHistoryPayerErpCode.Text = Customer.CustomerPayers.FirstOrDefault()?.MainCustomer.DsErpCode;


            AccountingHistoryHeader itemHeader = null;
            AccountingHistoryDetail itemDetail = null;
            AccountingHistoryItem itemDetailItem = null;
            Dictionary<Customer, List<OpenItem>> dctOpenItems;


            foreach (var cc in Customer.AllContractCustomers)
            {
                var contract = cc.Contract;

                // Builds one list per distinct customer id among the contract's open items, keyed
                // by that customer's instance. It is built before the check below, because an
                // empty result skips the contract.
                dctOpenItems = contract.OpenItems.GroupBy(o => o.IdCustomer)
                    .ToDictionary(g => Customer.GetInstance(g.Key), g => g.ToList());


                // A contract is kept only if it is active, has open items, and today lies strictly
                // between its start and end dates. A null date compares false, so it does not
                // exclude the contract.
                if (!contract.FlActive || contract.DtValidFrom >= DateTime.Today || contract.DtValidTo <= DateTime.Today || !dctOpenItems.Any())
                    continue;

                // The payer comes from the contract's payer record, else from the contract's
                // Customers entry, else id 0 is looked up.
                var payer = Customer.GetInstance(ContractCustomer.RetrivePayerByIdContract(contract.IdContract)?.IdCustomer ?? contract.Customers?.IdCustomer ?? 0);
                decimal credit = 0, depleted = 0;
                string delay = "0";

                // Only when the payment type is not Предоплата are credit limit and exposure read
                // from the payer's credit entry for the contract's credit control area, and the
                // due days used as delay. Otherwise all three stay 0.
                if (cc.PaymentType != PaymentTypes.Предоплата)
                {
                    var customerCredit = payer?.CustomerCredits.FirstOrDefault(cf => cf.DsCreditControlArea.Equals(contract.DsCreditControlArea));
                    credit = customerCredit?.MtCreditLimit ?? 0;
                    depleted = customerCredit?.MtExposure ?? 0;
                    delay = (contract.MtDueDays ?? 0).ToString();
                }

                // Missing validity dates become DateTime.MinValue and DateTime.MaxValue, so the
                // period is shown as open-ended. Without assortment categories the category shows
                // "-".
                itemHeader = new AccountingHistoryHeader
                {
                    No = $"{contract.DsCommercialContract} - {payer?.DsTitle}",
                    PeriodStart = contract.DtValidFrom ?? DateTime.MinValue,
                    PeriodEnd = contract.DtValidTo ?? DateTime.MaxValue,
                    PriceType = contract.DsPriceListType,
                    Category = (contract.ContractAssortmentListCategories.Any()) ?
                        String.Join(", ", contract.ContractAssortmentListCategories.Select(c => c.DsCategory).ToList()) : "-",
                    Credit = credit,
                    Delay = delay,
                    Depleted = depleted,
                    Blocked = false,
                };

                foreach (var dct in dctOpenItems)
                {
                    itemDetail = new AccountingHistoryDetail
                    {
                        Id = dct.Key.IdCustomer,
                        Customer = dct.Key
                    };

                    // Items are listed by posting date, oldest first. Items with no posting date
                    // sort first as DateTime.MinValue.
                    foreach (var oi in dct.Value.OrderBy(c => c.DtPosted ?? DateTime.MinValue))
                    {
                        itemDetailItem = new AccountingHistoryItem
                        {
                            DetailId = oi.IdOpenItem,
                            Amount = oi.MtAmount ?? 0,
                            Date = oi.DtPosted ?? DateTime.MinValue,
                            Debt = oi.MtUnclosedAmount ?? 0,
                            Delay = (int)(DateTime.Today - (oi.DtDue ?? DateTime.MinValue)).TotalDays,
                            DocNo = oi.DsInvoiceNumber,
                            IsVisibleDriverName = Global.User.Company == Companies.Az,
                            DriverName = oi.DsAgent,
                        };

                        itemDetail.Items.Add(itemDetailItem);
                    }

                    itemHeader.Details.Add(itemDetail);
                }

                HistoryItems.Add(itemHeader);
            }

            // The first fill passes no date, no delayed flag and empty text, so every built item
            // is handed over unfiltered.
            HistoryAdapter.UpdateAdapter(HistoryItems, null, null, "");
            CalculateTotals();
        }

        /// <summary>
        /// Totals are read from the adapter's current Items, not from HistoryItems, so they reflect
        /// the active filters. It must run after each UpdateAdapter.
        /// </summary>
        void CalculateTotals()
        {
            // Keeps only entries whose GetType reports ListItemType.Detail and casts them to
            // AccountingHistoryItem, which leaves header rows out of the sums.
            var itemsDetail = HistoryAdapter.Items.Where(x => x.GetType() == ListItemType.Detail).Select(x => (AccountingHistoryItem)x).ToList();

            // Overdue counts only items with a positive Delay. For example, debts of 100 (delay 5)
            // and 50 (delay -2) give a total of 150 and an overdue amount of 100.
            decimal totalDebt = itemsDetail.Sum(x => x.Debt),
                totalOverdue = itemsDetail.Where(x => x.Delay > 0).Sum(y => y.Debt);

            tvAccountingHistoryTotalDebt.Text = totalDebt.ToString();
            tvAccountingHistoryTotalOverdue.Text = totalOverdue.ToString();
        }
        #endregion

        #region "---------- Event Handlers ----------"
        /// <summary>
        /// Reads the query from the SearchView and stores it in searchText, so the date and
        /// checkbox handlers reapply the same text. This handler uses HistoryAdapter and
        /// HistoryItems, which StartUp creates during OnCreate.
        /// </summary>
        void MnuSvHistorySearch_QueryTextChange(object sender, SearchView.QueryTextChangeEventArgs e)
        {
            searchText = mnuSvHistorySearch.Query;
            HistoryAdapter.UpdateAdapter(HistoryItems, selectedDate, showOnlyDelayed, searchText);
            CalculateTotals();
        }

        void _tvAccountingHistoryDateFilter_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current filter date, or on today when none is set.
            var dlgDatePicker = new DatePickerDialog("Date Picker", selectedDate.HasValue ? selectedDate.Value : DateTime.Today);

            dlgDatePicker.OkClicked += (ss, selectedPickerDate) =>
            {
                OnDateSet(selectedPickerDate);
            };
            dlgDatePicker.ClearClicked += (sen, evn) =>
            {
                OnDateSet(null);
            };

            dlgDatePicker.Show(SupportFragmentManager, "DatePickerDialog");
        }

        void _cbAccountingHistoryOnlyDelayed_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            // From the first toggle on, showOnlyDelayed is true or false and no longer null.
            showOnlyDelayed = e.IsChecked;

            HistoryAdapter.UpdateAdapter(HistoryItems, selectedDate, showOnlyDelayed, searchText);
            CalculateTotals();
        }

        /// <summary>
        /// Both dialog buttons lead here. OK passes the picked date and Clear passes null, which
        /// removes the date filter.
        /// </summary>
        void OnDateSet(DateTime? date)
        {
            selectedDate = date;

            if (selectedDate != null)
                tvAccountingHistoryDateFilter.Text = date.Value.ToString(DATE_FORMAT).ToUpper();
            else
                tvAccountingHistoryDateFilter.Text = "__ ___ ____";

            HistoryAdapter.UpdateAdapter(HistoryItems, selectedDate, showOnlyDelayed, searchText);
            CalculateTotals();
        }
        #endregion
    }
}
