/*
 * Shows a dialog for returning a quantity of equipment from a balance to the warehouse of the
 * balance's outlet, and hands the finished return transaction to the caller. On the first resume
 * of a view, it looks up a stored return for that balance, visit and warehouse, and loads its
 * date, quantity and comment, or defaults to tomorrow with empty fields. The Return button checks
 * the quantity, fills a transaction, raises OnReturn, clears its state and dismisses. Balance,
 * including its Customer, and IdVisit must be set before the dialog resumes.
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
using ZenviRo.Droid.Dialogs;
using ZenviRo.Droid.Fragments;
using System;
using System.Linq;
using POS;

namespace ZenviRo.Droid.TradeEquipment
{
    public class TradeEequipmentReturnDialog : BaseDialogFragment
    {
        #region Private Constants

        static readonly string DATE_FORMAT = "dd MMM yyyy";

        #endregion

        #region Private Properties

        TextView tvTitle;
        EditText edtNumber;
        LinearLayout llDate;
        TextView tvDate;
        Button btnReturn;
        Button btnCancel;
        EditText edtComment;
        DateTime selectedDate;
        /// <summary>
        /// Set on the first resume and reset in OnCreateView, so a stored return is loaded once per
        /// created view.
        /// </summary>
        bool valuesSet;

        /// <summary>
        /// The stored or empty return found in OnResume, used as the template in BtnReturn_Click.
        /// </summary>
        Transaction Transaction { get; set; }

        #endregion

        #region Public Properties

        public Balance Balance { get; set; }

        public long IdVisit { get; set; }

        #endregion

        #region Public Properties

        /// <summary>
        /// The setter writes tvDate, so it works only after OnCreateView has bound the views.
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

        #region Public Events

        /// <summary>
        /// Receives the built transaction before the dialog clears its own state.
        /// </summary>
        public event EventHandler<Transaction> OnReturn;

        #endregion

        #region Overrides

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetStyle((int)DialogFragmentStyle.NormalTitle, Resource.Style.DialogWhiteBackground);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.Dialog_TEReturn, null);

            edtComment = view.FindViewById<EditText>(Resource.Id.fragment_customer_edt_comment);
            tvTitle = view.FindViewById<TextView>(Resource.Id.regular_dialog_tv_title);
            edtNumber = view.FindViewById<EditText>(Resource.Id.dialog_te_move_edt_number);
            llDate = view.FindViewById<LinearLayout>(Resource.Id.dialog_title_delivery_ll_date);
            tvDate = view.FindViewById<TextView>(Resource.Id.dialog_title_delivery_tv_date);
            btnReturn = view.FindViewById<Button>(Resource.Id.dialog_te_return_btn_return);
            btnCancel = view.FindViewById<Button>(Resource.Id.dialog_action_btn_cancel);

            btnReturn.Click += BtnReturn_Click;
            btnCancel.Click += BtnCancel_Click;
            llDate.Click += LlDate_Click;

            valuesSet = false;
            return view;
        }

        private void LlDate_Click(object sender, EventArgs e)
        {
            DatePickerDialog datePickerDialog 
                = new DatePickerDialog(GetString(Resource.String.dialog_title_shipment_date), SelectedDate);
            // The lambda parameter hides the field; assigning through the property keeps tvDate in
            // step.
            datePickerDialog.OkClicked += (ss, selectedDate) => SelectedDate = selectedDate;
            datePickerDialog.Show(Activity.SupportFragmentManager, "ChooseReturnDatePickerDialog");
        }

        public override void OnResume()
        {
            base.OnResume();

            // Later resumes of the same view keep what the user typed.
            if (valuesSet)
                return;
            valuesSet = true;

            // The lookup is keyed on the source outlet and main customer, the visit, the outlet's
            // warehouse, the balance and the return type.
            Transaction = Transaction.RetrieveByWarehouseTo(Balance.IdCustomer, Balance.IdMainCustomer
                , IdVisit, Balance.Customer.IdWarehouse, Balance.IdBalance, TransactionTypes.Return);                                    
            
            // A result with an IdTransaction is an existing return, opened for editing.
            if (Transaction.IdTransaction != null)
            {
                SelectedDate = Transaction.DtTransaction;
                TransactionDetail trd = Transaction.TransactionDetails?.FirstOrDefault();
                edtComment.Text = Transaction.DsComment;
                edtNumber.Text = trd?.MtQuantity?.ToString();
            }
            else
            {
                // Without a stored return, the date defaults to tomorrow.
                SelectedDate = DateTime.Today.AddDays(1);
                edtNumber.Text = "";
                edtComment.Text = "";
            }
            // Appends the product name to the title text taken from the layout.
            tvTitle.Text = $"{tvTitle.Text} - {Balance.Product?.DsProduct}";
        }

        #endregion

        #region Private Methods        

        /// <summary>
        /// Drops Balance and Transaction too, so the instance needs a new Balance before it can
        /// resume again.
        /// </summary>
        void ClearValues()
        {
            this.Transaction = null;
            Balance = null;
            IdVisit = 0;
            edtComment.Text = string.Empty;
            edtNumber.Text = string.Empty;
        }

        void BtnCancel_Click(object sender, EventArgs e)
        {
            ClearValues();
            Dismiss();
        }

        void BtnReturn_Click(object sender, EventArgs e)
        {
            #region Verify Quantity

            if (!string.IsNullOrWhiteSpace(edtNumber.Text))
            {
                int value = edtNumber.Text.ToInt32();
                // The quantity must be between 1 and Balance.MtQuantity inclusive. With a balance
                // of 5, "6" is rejected and "5" passes.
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

            // A copy with no IdTransaction is a new return and gets fresh keys, source,
            // destination warehouse and a new detail. Otherwise the first detail of the stored
            // transaction is reused.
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
                // The warehouse of the balance's outlet is the destination of the return.
                transaction.IdWarehouseTo = Balance.Customer.IdWarehouse;
                transaction.IdTransactionType = (long)TransactionTypes.Return;
                transaction.IdVisit = IdVisit;
                transaction.VrFlSent = false;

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

            // Empty text has already caused a return above, so MtQuantity is the parsed value here
            // and Valid becomes true.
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

            // The event is raised before ClearValues nulls Balance and Transaction.
            OnReturn?.Invoke(this, transaction);

            ClearValues();
            Dismiss();
        }

        #endregion
    }
}
