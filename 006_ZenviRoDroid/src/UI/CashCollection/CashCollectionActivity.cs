/*
 * Collects cash against a set of open items for one customer and contract, and saves it as a cash
 * order. OpenItems, Customer, Contract and TotalDebitForOpenItems must be set before CashOrder or
 * Startup is used, because the lazy CashOrder getter builds a draft from OpenItems and Startup
 * reads all four. SetControlsAndEvents must run before Startup, since Startup writes into the
 * views it finds. The user can change the order date to today or later, choose agent or
 * deliveryman, and edit the received amount when there is a single open item. On save, those
 * inputs are written into a copy of the order, the amount is distributed over the details, and the
 * user confirms. After a successful save the activity finishes with Result.Ok.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;
using Android.Views.InputMethods;

using ZenviRo.Droid.Activities;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Dialogs;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.UI.Adapters;

using DatePickerDialog = ZenviRo.Droid.Dialogs.DatePickerDialog;

namespace ZenviRo.Droid.UI.CashCollection
{
    [Activity(WindowSoftInputMode = SoftInput.StateHidden | SoftInput.AdjustPan,
        ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize,
        Label = "@string/CashCollectionActivity_Title")]
    public partial class CashCollectionActivity : BaseActivity
    {
        public const string IdOpenItemLongArrayKey = "IdOpenItemLongArrayKey";
        public const string IdCustomerKey = "IdCustomerKey";
        public const string IdContractKey = "IdContractKey";

        /// <summary>
        /// Stored id of an existing cash order; while it is null, CashOrder builds a new draft
        /// instead of loading one.
        /// </summary>
        private long? idCashOrder = null;
        /// <summary>
        /// Cache behind CashOrder, reset to null whenever IdCashOrder is assigned.
        /// </summary>
        private ACC.CashOrder cashOrder;

        #region Properties

        private List<ACC.OpenItem> OpenItems { get; set; }
        private CUS.Customer Customer { get; set; }
        private CUS.Contract Contract { get; set; }

        /// <summary>
        /// Shown as the debt, used as the default received amount, and compared with the received
        /// amount on save; null shows as empty text and compares as 0.
        /// </summary>
        private decimal? TotalDebitForOpenItems { get; set; }

        private long? IdCashOrder
        {
            get
            {
                return idCashOrder;
            }
            set
            {
                idCashOrder = value;
                // Dropping the cache makes the next CashOrder read reload or rebuild the order for
                // the new id.
                cashOrder = null;
            }
        }

        /// <summary>
        /// Built on first read and then cached. With an id, the order is loaded through the
        /// constructor; if the loaded object still has no IdCashOrder, a fresh draft is used
        /// instead. Building a draft enumerates OpenItems, so that list must already be set.
        /// </summary>
        public ACC.CashOrder CashOrder
        {
            get
            {
                if (cashOrder == null)
                {
                    if (IdCashOrder.HasValue)
                    {
                        var cashOrderFromDb = new ACC.CashOrder(IdCashOrder);

                        cashOrder = cashOrderFromDb.IdCashOrder.HasValue ?
                            cashOrderFromDb :
                            CreateEmptyCashOrder(OpenItems);
                    }
                    else
                        cashOrder = CreateEmptyCashOrder(OpenItems);
                }

                return cashOrder;
            }
        }

        #endregion

        #region Controls

        private TextView txvContract { get; set; }
        private EditText edtDebt { get; set; }
        private EditText edtAmountReceived { get; set; }

        private LinearLayout llDeadline { get; set; }
        private TextView txvDeadline { get; set; }

        private RadioGroup rgCashCollectionOwner { get; set; }
        private RadioButton rbAgent { get; set; }
        private RadioButton rbDeliveryman { get; set; }

        private RecyclerView rcvOpenItem { get; set; }

        private Button btnSave { get; set; }

        #endregion

        #region Adapters

        private CashCollectionActivityOpenItemAdapter OpenItemAdapter { get; set; }

        #endregion

        #region OnCreate

        /// <summary>
        /// Yields at most one message, for the first failed check in the order open items,
        /// customer, contract; an empty sequence means all three passed. Customer and Contract are
        /// dereferenced, so they must not be null.
        /// </summary>
        private IEnumerable<string> GetStartupWarnings()
        {
            if (OpenItems.IsNullOrEmpty())
            {
                yield return Resources.GetString(Resource.String.ResultCode_OpenItemInvalid);
                yield break;
            }

            if (!Customer.IdCustomer.HasValue)
            {
                yield return Resources.GetString(Resource.String.ResultCode_CustomerInvalid);
                yield break;
            }

            if (!Contract.IdContract.HasValue)
            {
                yield return Resources.GetString(Resource.String.ResultCode_ContractInvalid);
                yield break;
            }
        }

        #endregion

        #region Layout

        public override int? ToolbarTitleTextAppearanceResourceId => Resource.Style.ToolbarCashCollectionTitleTextStyle;
        public override int? ToolbarSubTitleTextAppearanceResourceId => Resource.Style.ToolbarCashCollectionSubTitleTextStyle;
        public override int? ToolbarIconResourceId => Resource.Drawable.ic_navigation_cash_collection;
        public override int? ToolbarBackgroundColorResourceId => Resource.Color.activity_title_background;

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                // The toolbar Home button goes through OnBackPressed, so the keyboard is hidden
                // the same way as with the hardware back key.
                case Android.Resource.Id.Home:
                    OnBackPressed();
                    return true;

                default:
                    return false;
            }
        }

        public override void OnBackPressed()
        {
            Extension.HideKeyboard(this);

            base.OnBackPressed();
        }

        /// <summary>
        /// Handlers are attached here, so calling this more than once would attach them again and
        /// run each action twice per click.
        /// </summary>
        private void SetControlsAndEvents()
        {
            txvContract = FindViewById<TextView>(Resource.Id.activity_cash_collection_document_txvContract);
            edtDebt = FindViewById<EditText>(Resource.Id.activity_cash_collection_document_edtDebt);
            edtAmountReceived = FindViewById<EditText>(Resource.Id.activity_cash_collection_document_edtAmountReceived);
            llDeadline = FindViewById<LinearLayout>(Resource.Id.activity_cash_collection_document_llDeadline);
            txvDeadline = FindViewById<TextView>(Resource.Id.activity_cash_collection_document_txvDeadline);
            rgCashCollectionOwner = FindViewById<RadioGroup>(Resource.Id.activity_cash_collection_document_rg_deliveryman);
            rbAgent = FindViewById<RadioButton>(Resource.Id.activity_cash_collection_document_rbAgent);
            rbDeliveryman = FindViewById<RadioButton>(Resource.Id.activity_cash_collection_document_rbDeliveryman);
            rcvOpenItem = FindViewById<RecyclerView>(Resource.Id.activity_cash_collection_document_rcvInvoice);
            btnSave = FindViewById<Button>(Resource.Id.activity_generic_btnSave);

            //Включаем автоматическое выделение текста EditText при получении им фокуса
            edtAmountReceived.SetSelectAllOnFocus(true);

            llDeadline.Click += (sender, e) => ShowCashOrderDateDialog();
            btnSave.Click += (sender, e) => SaveCashOrderDocument();
        }

        #endregion

        #region Startup

        private void Startup()
        {
            SetSubtitle(Customer.DsCustomerTitleWithSignboardAndAddress);

            edtAmountReceived.ImeOptions = ImeAction.Done;

            txvContract.Text = Contract.GetContractDescriptionWithPayer();
            // The debt field gets the currency symbol appended, while the received field holds
            // only the number, because it is read back as a decimal on save. For example, a total
            // of 150.00 gives "150.00" plus Global.CurrencySymbol in edtDebt and "150.00" in
            // edtAmountReceived.
            edtDebt.Text = $"{TotalDebitForOpenItems} {Global.CurrencySymbol}";
            // Reading CashOrder here triggers its lazy creation; a null date would display as the
            // default DateTime value.
            txvDeadline.Text = CashOrder.DtCashOrder.GetValueOrDefault().ToLongDateString();
            edtAmountReceived.Text = $"{TotalDebitForOpenItems}";
            // The received amount can only be edited when there is exactly one open item; with
            // several, the field keeps the full total.
            edtAmountReceived.Enabled = OpenItems.Count == 1;

            OpenItemAdapter = new CashCollectionActivityOpenItemAdapter(OpenItems);

            rcvOpenItem.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));
            rcvOpenItem.SetAdapter(OpenItemAdapter);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Creates the draft header with the next working date, Draft status, unsent flag and the
        /// current agent. It then adds one detail per open item, in list order; an empty list gives
        /// an order with no details.
        /// </summary>
        private ACC.CashOrder CreateEmptyCashOrder(List<ACC.OpenItem> openItems)
        {
            var cashOrder = new ACC.CashOrder
            {
                DtCashOrder = ControlUtils.GetNextWorkingDate(false),
                CashOrderStatus = ACC.CashOrderStatuses.Draft,
                VrFlSent = false,
                IdAgent = Global.Agent.IdAgent,
                VrDtCashOrder = DateTime.Today
            };

            foreach (var openItem in openItems)
            {
                var cashOrderDetail = CreateEmptyCashOrderDetail(openItem);
                cashOrder.CashOrderDetails.Add(cashOrderDetail);
            }

            return cashOrder;
        }

        /// <summary>
        /// The item's current amount and unclosed amount are recorded as the detail's previous
        /// amounts, so the detail keeps the values as they were when the draft was created.
        /// </summary>
        private ACC.CashOrderDetail CreateEmptyCashOrderDetail(ACC.OpenItem openItem)
        {
            return new ACC.CashOrderDetail
            {
                Valid = true,
                OpenItem = openItem,
                IdSalesOrg = openItem.IdSalesOrg,
                DsDocumentNumber = openItem.DsDocumentNumber,
                MtPreviousAmount = openItem.MtAmount,
                MtPreviousUnclosedAmount = openItem.MtUnclosedAmount,
                DsInvoiceNumber = openItem.DsInvoiceNumber
            };
        }

        /// <summary>
        /// The picker starts at the order's date, or at today if the order has none. Dates before
        /// today are rejected with an error and leave the order unchanged. For example, if today is
        /// the 10th, picking the 9th shows the error, while the 10th is accepted.
        /// </summary>
        private void ShowCashOrderDateDialog()
        {
            var ddOrder = new DatePickerDialog(GetString(Resource.String.CashCollectionActivity_Dialog_DsTitle), CashOrder.DtCashOrder.GetValueOrDefault(DateTime.Today));

            ddOrder.OkClicked += (ss, selectedDate) =>
            {
                if (selectedDate < DateTime.Today)
                {
                    ControlUtils.NotificationShow(this, Resources.GetString(Resource.String.CashCollectionActivityDataError), Resource.Drawable.ic_notification_error);
                    return;
                }

                CashOrder.DtCashOrder = selectedDate;
                txvDeadline.Text = selectedDate.ToLongDateString();
            };

            ddOrder.Show(SupportFragmentManager, "ShowCashOrderDateDialog");
        }

        private void SaveCashOrderDocument()
        {
            // On success the result and Finish run only after the notification's callback. On
            // failure the error text is read from the same copy, and the activity stays open so
            // the user can try again.
            Action<ACC.CashOrder> saveInternal = (copiedCashOrder) =>
            {
                if (ACC.CashOrderManager.CashOrderSave(copiedCashOrder))
                {
                    ControlUtils.NotificationShow(this, Resource.String.CashCollectionActivity_CashOrderSaved, Resource.Drawable.ic_notification_successful,
                        () =>
                        {
                            var intent = new Intent();
                            SetResult(Result.Ok, intent);

                            Finish();
                        });
                }
                else
                    ControlUtils.NotificationShow(this, copiedCashOrder.GetErrorText(), Resource.Drawable.ic_notification_error);
            };

            // Edits go to the object returned by GetCopy rather than to CashOrder, and nothing is
            // saved until the user answers Yes.
            var copyOrder = Extension.GetCopy(CashOrder);
            // Anything other than rbAgent being checked, including no selection at all, is treated
            // as Delivery.
            copyOrder.CashOrderOwner = rbAgent.Checked ? ACC.CashOrderOwners.Agent : ACC.CashOrderOwners.Delivery;
            copyOrder.MtAmountReceived = edtAmountReceived.ReadDecimal();
            copyOrder.DistributePaidAmountToDetails();

            // Both values treat null as 0. For example, a total of 150 with 100 received asks
            // whether to allocate the sum between invoices, while 150 received asks only to
            // confirm the save. Yes saves the same copy on either path.
            if (copyOrder.MtAmountReceived.GetValueOrDefault() != TotalDebitForOpenItems.GetValueOrDefault())
            {
                ControlUtils.ConfirmShow(this, Resource.String.CashCollectionActivity_Dialog_AskToAllocateSumBetweenInvoices, Resource.String.Confirm_Yes_Response, () => saveInternal(copyOrder));
                return;
            }

            ControlUtils.ConfirmShow(this, Resource.String.CashCollectionActivity_Dialog_AskToSaveCashOrder, Resource.String.Confirm_Yes_Response, () => saveInternal(copyOrder));
        }

        #endregion
    }
}
