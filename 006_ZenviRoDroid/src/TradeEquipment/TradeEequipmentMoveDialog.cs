/*
 * Shows a dialog for moving a quantity of equipment held in a balance to another outlet and payer,
 * and hands the finished move transaction to the caller. Each resume loads the list of outlets; if
 * that list is empty, it shows a notification that dismisses the dialog. Otherwise the target
 * starts as the balance's own outlet with that outlet's first payer. Each time the outlet or payer
 * changes, any stored move for that balance, visit and target pair is looked up: its date,
 * quantity and comment are loaded, or the fields are reset. The Move button validates the input,
 * fills a transaction, raises OnMove, clears state and dismisses. Callers must set Balance and
 * IdVisit before the dialog resumes.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Support.V4.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Fragments;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CUS;
using POS;
using ZenviRo.Droid.Dialogs;

namespace ZenviRo.Droid.TradeEquipment
{
    public class TradeEequipmentMoveDialog : BaseDialogFragment
    {
        #region Private Constants

        /// <summary>
        /// Shown in tvDate as day, abbreviated month name and four-digit year.
        /// </summary>
        static readonly string DATE_FORMAT = "dd MMM yyyy";

        #endregion

        #region Private Dialogs

        /// <summary>
        /// Rebuilt on every resume from Customers, sorted by DsSignBoardAndAddress and keyed by
        /// IdCustomer, with 0 used when the id is null.
        /// </summary>
        GenericListDialog<Customer> CustomerDialog { get; set; }
        /// <summary>
        /// Rebuilt only when SetPayerInfo finds at least one payer, so it may not exist while
        /// Payers is empty.
        /// </summary>
        GenericListDialog<Customer> PayerDialog { get; set; }

        #endregion

        #region Private Properties

        TextView tvTitle;
        EditText edtNumber;
        LinearLayout llDate;
        TextView tvDate;
        Button btnMove;
        Button btnCancel;
        EditText edtComment;
        TextView tvCustomerTo;
        TextView tvPayerTo;
        LinearLayout llCustomerTo;
        LinearLayout llPayerTo;

        /// <summary>
        /// Source for every target-outlet lookup by id, loaded again on each resume.
        /// </summary>
        List<Customer> Customers { get; set; }
        /// <summary>
        /// Main customers of the selected outlet's CustomerPayers, one per IdCustomerMain, in the
        /// order they first appear.
        /// </summary>
        List<Customer> Payers { get; set; }
        Customer SelectedCustomerTo { get; set; }
        Customer SelectedPayerTo { get; set; }
        DateTime selectedDate;
        /// <summary>
        /// Reset in OnCreateView so that each newly created view applies the default target once.
        /// </summary>
        bool targetInfoSet;

        #endregion

        #region Public Properties

        /// <summary>
        /// The setter also writes tvDate, so it can only be used after OnCreateView has bound the
        /// views.
        /// </summary>
        public DateTime SelectedDate
        {
            get { return selectedDate; }
            set
            {
                selectedDate = value;
                tvDate.Text = selectedDate.ToString(DATE_FORMAT);
            }
        }

        #endregion

        #region Private Properties

        /// <summary>
        /// The move found for the current balance and target pair. It is replaced on each payer
        /// selection and is the template BtnMove_Click builds from.
        /// </summary>
        Transaction Transaction { get; set; }

        #endregion

        #region Public Properties

        /// <summary>
        /// Read in OnResume for the source outlet, product name and quantity limit, so it must be
        /// set before the dialog is shown.
        /// </summary>
        public Balance Balance { get; set; }

        public long IdVisit { get; set; }

        #endregion

        #region Public Events

        /// <summary>
        /// Receives the transaction built by BtnMove_Click; the dialog keeps no reference to it
        /// afterwards.
        /// </summary>
        public event EventHandler<Transaction> OnMove;

        #endregion

        #region Overrides

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetStyle((int)DialogFragmentStyle.NormalTitle, Resource.Style.DialogWhiteBackground);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.Dialog_TEMove, null);

            edtComment = view.FindViewById<EditText>(Resource.Id.fragment_customer_edt_comment);
            tvTitle = view.FindViewById<TextView>(Resource.Id.regular_dialog_tv_title);
            edtNumber = view.FindViewById<EditText>(Resource.Id.dialog_te_move_edt_number);
            llDate = view.FindViewById<LinearLayout>(Resource.Id.dialog_title_delivery_ll_date);
            tvDate = view.FindViewById<TextView>(Resource.Id.dialog_title_delivery_tv_date);
            btnMove = view.FindViewById<Button>(Resource.Id.dialog_te_move_btn_move);
            btnCancel = view.FindViewById<Button>(Resource.Id.dialog_action_btn_cancel);
            tvCustomerTo = view.FindViewById<TextView>(Resource.Id.dialog_te_move_tv_customer_to);
            tvPayerTo = view.FindViewById<TextView>(Resource.Id.dialog_te_move_tv_payer_to);
            llCustomerTo = view.FindViewById<LinearLayout>(Resource.Id.dialog_te_move_ll_customer_to);
            llPayerTo = view.FindViewById<LinearLayout>(Resource.Id.dialog_te_move_ll_payer_to);

            btnMove.Click += BtnMove_Click;
            btnCancel.Click += BtnCancel_Click;
            llDate.Click += LlDate_Click;
            llCustomerTo.Click += LlCustomerTo_Click;
            llPayerTo.Click += LlPayerTo_Click;

            // A fresh view has empty fields, so the next OnResume must apply the default target
            // again.
            targetInfoSet = false;
            return view;
        }

        private void LlDate_Click(object sender, EventArgs e)
        {
            DatePickerDialog datePickerDialog 
                = new DatePickerDialog(GetString(Resource.String.dialog_title_shipment_date), SelectedDate);
            // The lambda parameter hides the field; the assignment goes through the property so
            // tvDate updates too.
            datePickerDialog.OkClicked += (ss, selectedDate) => SelectedDate = selectedDate;
            datePickerDialog.Show(Activity.SupportFragmentManager, "ChooseMoveDatePickerDialog");
        }

        public override void OnResume()
        {
            base.OnResume();
            Customers = Customer.RetrieveCustomersFromZCalendar();
            // With no outlets to choose from, dismissing happens in the notification callback, and
            // the return skips building the pickers and setting the target.
            if (!Customers.Any())
            {
                ControlUtils
                    .NotificationShow(Activity, Resource.String.dialog_te_move_customer_no_elems_notifcation, Resource.Color.custom_red, () => Dismiss());
                return;
            }
            CustomerDialog 
                =  new GenericListDialog<Customer>(Resource.String.dialog_te_move_choose_customer, x => x.IdCustomer ?? 0, x => x.DsSignBoardAndAddress, Customers?.OrderBy(x => x.DsSignBoardAndAddress).ToList());
            CustomerDialog.ItemClick -= CustomerDialog_ItemClick;
            CustomerDialog.ItemClick += CustomerDialog_ItemClick;

            // Appends the product name to the title text taken from the layout.
            tvTitle.Text = $"{tvTitle.Text} - {Balance.Product?.DsProduct}";

            // The move starts with the balance's own outlet as the target, and its first payer is
            // then picked; later resumes of the same view keep what the user chose.
            if (!targetInfoSet)
            {
                SetCustomerInfo(Balance.IdCustomer);
                targetInfoSet = true;
            }
        }

        /// <summary>
        /// Looks the outlet up by id. If the id is not found, SelectedCustomerTo and its text
        /// become null, SetPayerInfo finds no payers, and the fields are reset.
        /// </summary>
        private void SetCustomerInfo(long? idCustomer)
        {
            SelectedCustomerTo = Customers.FirstOrDefault(x => x.IdCustomer.Equals(idCustomer));
            tvCustomerTo.Text = SelectedCustomerTo?.DsSignBoardAndAddress;
            SetPayerInfo();
        }

        /// <summary>
        /// A null idPayer means the first payer in Payers is chosen. For example, payer rows with
        /// IdCustomerMain 7, 7 and 9 give two payers, and the default is the main customer of the
        /// first row with id 7.
        /// </summary>
        private void SetPayerInfo(long? idPayer = null)
        {
            Payers = SelectedCustomerTo?.CustomerPayers?.GroupBy(x => x.IdCustomerMain)
                                .Select(g => g.First())
                                .Select(cm => cm.MainCustomer)
                                .ToList();
            if (Payers?.Any() ?? false)
            {
                // An id missing from Payers makes SelectedPayerTo null, which leads to the branch
                // that clears the payer text and the fields.
                SelectedPayerTo = idPayer == null ? Payers.First() : Payers.FirstOrDefault(x => x.IdCustomer.Equals(idPayer));

                tvPayerTo.Text = SelectedPayerTo?.DsTitle;

                #region Payer Dialog

                PayerDialog = new GenericListDialog<Customer>(Resource.String.dialog_te_move_choose_payer, x => x.IdCustomer ?? 0, x => x.DsSignBoardAndAddress, Payers.OrderBy(x => x.DsSignBoardAndAddress).ToList());
                PayerDialog.ItemClick -= PayerDialog_ItemClick;
                PayerDialog.ItemClick += PayerDialog_ItemClick;

                #endregion

                // A stored move is searched for only when both the target outlet and the payer
                // have ids. A result with an IdTransaction is an existing move whose values are
                // loaded for editing.
                if (SelectedPayerTo?.IdCustomer != null)
                {
                    Transaction = Transaction.RetrieveMoveTransaction
                        (Balance.IdCustomer, Balance.IdMainCustomer, IdVisit, Balance.IdBalance, SelectedCustomerTo.IdCustomer, SelectedPayerTo.IdCustomer);
                    if (Transaction.IdTransaction != null)
                    {
                        SelectedDate = Transaction.DtTransaction;
                        // The quantity comes from the first detail; an empty list leaves the field
                        // blank.
                        edtNumber.Text = Transaction.TransactionDetails?.FirstOrDefault()?.MtQuantity?.ToString();
                        edtComment.Text = Transaction.DsComment;
                    }
                    else
                        ClearLayoutValues();

                }
                else
                {
                    tvPayerTo.Text = "";
                    ClearLayoutValues();
                }
            }
            else
            {
                SelectedPayerTo = null;
                tvPayerTo.Text = "";
                ClearLayoutValues();
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Also drops Balance and the target, so this instance needs a new Balance before it can
        /// resume again.
        /// </summary>
        void ClearDialogValues()
        {
            this.Transaction = null;
            Balance = null;
            IdVisit = 0;
            edtComment.Text = string.Empty;
            edtNumber.Text = string.Empty;
            SelectedCustomerTo = null;
            SelectedPayerTo = null;
        }

        void ClearLayoutValues()
        {
            // The default move date is tomorrow.
            SelectedDate = DateTime.Today.AddDays(1);
            edtNumber.Text = "";
            edtComment.Text = "";
        }

        void BtnCancel_Click(object sender, EventArgs e)
        {
            ClearDialogValues();
            Dismiss();
        }

        void BtnMove_Click(object sender, EventArgs e)
        {
            #region Verify customer to or payer to are null

            // Both target ids are written into a new transaction, so the move is refused without
            // them.
            if (SelectedCustomerTo?.IdCustomer == null || SelectedPayerTo?.IdCustomer == null)
            {
                ControlUtils.ShowToast(Activity, Resource.String.dialog_te_move_customer_payer_toast);
                return;
            }

            #endregion

            #region Verify Quantity

            if (!string.IsNullOrWhiteSpace(edtNumber.Text))
            {
                int value = edtNumber.Text.ToInt32();
                // The quantity must be between 1 and Balance.MtQuantity inclusive. With a balance
                // of 3, "0" and "4" are rejected and "3" passes.
                if (value <= 0 || value > Balance.MtQuantity)
                {
                    ControlUtils.ShowToast(Activity, Resource.String.tradeequipment_return_number_check);
                    return;
                }
            }
            else
            {
                ControlUtils.ShowToast(Activity, Resource.String.tradeequipment_return_number_empty);
                return;
            }

            #endregion

            // A copy with no IdTransaction is a new move and gets fresh keys, source, target and a
            // new detail. Otherwise the first detail of the stored transaction is reused.
            Transaction transaction = Transaction.GetCopy<Transaction>();
            TransactionDetail transactionDetail = null;
            #region Insert
            if (transaction.IdTransaction == null)
            {
                //Transaction
                transaction.DsUniqueKey = Guid.NewGuid().ToString();
                transaction.DtInsert = DateTime.Now;
                transaction.IdCustomer = Balance.IdCustomer ?? 0;
                transaction.IdMainCustomer = Balance.IdMainCustomer ?? 0;
                transaction.IdTransactionType = (long)TransactionTypes.Move;
                transaction.IdVisit = IdVisit;
                transaction.VrFlSent = false;
                transaction.IdMainCustomerTo = SelectedPayerTo?.IdCustomer;
                // The target is written only for new moves; an existing one keeps the target it
                // was found by.
                transaction.IdCustomerTo = SelectedCustomerTo?.IdCustomer;

                //Transaction Detail
                transactionDetail = TransactionDetail.GetInstance();
                transactionDetail.DsUniqueKey = Guid.NewGuid().ToString();
                transactionDetail.IdProduct = Balance.IdProduct;
            }
            else
            {
                transactionDetail = Transaction.TransactionDetails.First();
            }

            #endregion

            // Validation has already returned on empty text, so here MtQuantity is the parsed
            // value, Valid becomes true and VrFlSent false.
            if (!string.IsNullOrWhiteSpace(edtNumber.Text))
                transactionDetail.MtQuantity = edtNumber.Text.ToInt32();
            else
                transactionDetail.MtQuantity = null;

            transaction.IdBalance = Balance.IdBalance;
            transaction.DsComment = edtComment.Text;
            transaction.DtTransaction = SelectedDate;
            transactionDetail.Valid = transactionDetail.MtQuantity != null;
            transaction.Valid = transactionDetail.Valid;
            transaction.VrFlSent = !transaction.Valid;

            // Replacing the list leaves the transaction with exactly one detail.
            transaction.TransactionDetails.Clear();
            transaction.TransactionDetails.Add(transactionDetail);

            // The event is raised before ClearDialogValues, which nulls Balance and Transaction.
            OnMove?.Invoke(this, transaction);
            ClearDialogValues();
            Dismiss();
        }

        private void CustomerDialog_ItemClick(object sender, long e)
        {
            this.SelectedCustomerTo = Customers.FirstOrDefault(x => x.IdCustomer.Equals(e));
            // Runs the outlet lookup again and recomputes payers, which resets the payer to the
            // new outlet's first one.
            SetCustomerInfo(e);
        }

        private void PayerDialog_ItemClick(object sender, long e)
        {
            SetPayerInfo(e);
        }

        private void LlPayerTo_Click(object sender, EventArgs e)
        {
            // PayerDialog exists only when payers were found, so the picker opens only then.
            if (Payers?.Any() ?? false)
                PayerDialog.Show(Activity.SupportFragmentManager, "TEPayerDialog");
        }

        private void LlCustomerTo_Click(object sender, EventArgs e)
        {
            CustomerDialog.Show(Activity.SupportFragmentManager, "TECustomerDialog");
        }

        #endregion
    }
}
