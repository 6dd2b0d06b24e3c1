/*
 * Collects the target customer, payer, movement date and comment for a delivery or pickup and
 * hands them back through DialogResult. ForPickup, LockPayer and LockPickUpDate are read while the
 * view is built, so they must be set before the dialog is shown. The customer row opens a list of
 * customers on route, the payer row appears only when the dealer makes a payer mandatory, and
 * picking a customer recomputes the payer from CUS.CustomerPayer. The OK button validates the
 * selections before raising the result; the clear button raises Clear and closes without a result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Text;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Activities;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Fragments;
using ZenviRo.Droid.Library;

namespace ZenviRo.Droid.Dialogs
{
    public class MemMovementDialog : BaseDialogFragment
    {
        public event EventHandler<MemMovementDialogResult> DialogResult;

        public event EventHandler Clear;

        /// <summary>
        /// BtnOk_Click calls this only after confirming the date is set, so GetValueOrDefault does
        /// not fall back to DateTime.MinValue on that path; the comment comes from the edit box,
        /// not from SelectedDsMovementComment.
        /// </summary>
        protected virtual void OnDialogResult()
        {
            if (DialogResult != null)
                DialogResult(this, new MemMovementDialogResult(SelectedCustomerId, SelectedPayerId, SelectedMovementDate.GetValueOrDefault(),tvwComment.Text));
        }

        protected virtual void OnClear()
        {
            if (Clear != null)
                Clear(this, EventArgs.Empty);
        }

        TextView txvTitle;
        ImageButton btnClose;
        Button btnApplyFilter;
        Button btnClearFilter;
        TextView tvTaskDeadline;
        EditText tvwComment;
        TextView tvwCustomer;
        TextView tvwMainCustomer;
        GenericListDialog<CUS.Customer> CustomerDialog { get; set; }
        GenericListDialog<CUS.Customer> PayerDialog { get; set; }
        /// <summary>
        /// Pickups hide the customer row, skip the customer check on OK and change the title and
        /// date label.
        /// </summary>
        public bool ForPickup { get; set; } = false;
        /// <summary>
        /// LockPayer and LockPickUpDate disable the payer and date rows; both are read in
        /// OnCreateView.
        /// </summary>
        public bool LockPayer { get; set; } = false;
        public bool LockPickUpDate { get; set; } = false;


        #region Properties

        CustomerListAdapter CustomerListAdapter { get; set; }
        public long? SelectedCustomerId { get; set; }

        public long? SelectedPayerId { get; set; }

        public DateTime? SelectedMovementDate { get; set; }

        public string SelectedDsMovementComment { get; set; }

        public string SelectedDsBarcode { get; set; }

        public string SelectedDsModel { get; set; }

        public string SelectedDsLogo { get; set; }
        List<MEM.AuditDetail> AuditDetails { get; set; }

        #endregion

        #region Constructor

        public MemMovementDialog() : base()
        {
        }

        public MemMovementDialog(long? idCustomerTarget, long? idPayerTarget, DateTime? dtMovement, string dsBarcode, string dsModel, string dsMovementComment)
        {
            SelectedCustomerId = idCustomerTarget;
            SelectedPayerId = idPayerTarget;
            SelectedMovementDate = dtMovement;
            SelectedDsBarcode = dsBarcode;
            SelectedDsModel = dsModel;
            SelectedDsMovementComment = dsMovementComment;
        }
        /// <summary>
        /// Adds the logo, which is shown in the title, and the audit details on top of the
        /// six-argument constructor.
        /// </summary>
        public MemMovementDialog(long? idCustomerTarget, long? idPayerTarget, DateTime? dtMovement, string dsBarcode, string dsModel, string dsLogo, string dsMovementComment, List<MEM.AuditDetail> auditDetails) : this(idCustomerTarget, idPayerTarget, dtMovement, dsBarcode, dsModel, dsMovementComment)
        {
            AuditDetails = auditDetails;
            SelectedDsLogo = dsLogo;
        }
        #endregion

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetStyle((int)DialogFragmentStyle.NoTitle, Resource.Style.Theme_FullscreenDialog);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = inflater.Inflate(Resource.Layout.MemMovementDialog, null);
            tvwCustomer = view?.FindViewById<TextView>(Resource.Id.tvwCustomer);
            tvwMainCustomer = view?.FindViewById<TextView>(Resource.Id.tvwMainCustomer);
            tvwComment = view?.FindViewById<EditText>(Resource.Id.tvwComment);
            LinearLayout llCustomer = view?.FindViewById<LinearLayout>(Resource.Id.llCustomer);
            // For pickups the customer row is hidden and never wired, so SelectedCustomerId stays
            // as passed in.
            if (!ForPickup)
            {
                llCustomer.Click += (s, e) =>
                {
                // A new list is built on every tap, from customers on route sorted by sign-board
                // and address.
                CustomerDialog = new GenericListDialog<CUS.Customer>(
                                    Resource.String.MemMovementDialog_CustomerSelect_Title,
                                    r => r.IdCustomer.GetValueOrDefault(),
                                    r => r.DsSignBoardAndAddress,
                                    CUS.Customer.RetrieveOnRoute().OrderBy(x => x.DsSignBoardAndAddress).ToList());

                    // Removing before adding keeps a single ItemClick subscription on the new list
                    // dialog.
                    CustomerDialog.ItemClick -= CustomerDialog_ItemClick;
                    CustomerDialog.ItemClick += CustomerDialog_ItemClick;
                    CustomerDialog.Show(Activity.SupportFragmentManager, "MOCustomerDialog");
                };
            }
            else
            {
                llCustomer.Visibility = ViewStates.Gone;
            }
            LinearLayout llMainCustomer = view?.FindViewById<LinearLayout>(Resource.Id.llMainCustomer);
            // The payer row is shown and clickable only when the agent's dealer makes a payer
            // mandatory on MEM transactions; the same flag gates the payer check on OK.
            if (Global.Agent.Dealer.FlPayerMandatoryOnMemTransactions)
            {
                llMainCustomer.Click += (s, e) =>
                {
                    // Payer candidates are the main customers linked to the current customer; if
                    // there are none, the customer itself is offered, and with no customer
                    // selected the list stays empty.
                    List<CUS.Customer> customers = CUS.CustomerPayer.RetrieveByCustomer(SelectedCustomerId).Select(mc => mc.MainCustomer).ToList();

                    if (!customers.Any() && SelectedCustomerId != null)
                        customers.Add(CUS.Customer.GetInstance(SelectedCustomerId));

                    PayerDialog = new GenericListDialog<CUS.Customer>(
                                        Resource.String.MemMovementDialog_PayerSelect_Title,
                                        r => r.IdCustomer.GetValueOrDefault(),
                                        r => r.DsSignBoardAndAddress,
                                        customers.OrderBy(x => x.DsSignBoardAndAddress).ToList());

                    PayerDialog.ItemClick -= PayerDialog_ItemClick;
                    PayerDialog.ItemClick += PayerDialog_ItemClick;
                    PayerDialog.Show(Activity.SupportFragmentManager, "MOPayerDialog");
                };

            }
            else
            {
                llMainCustomer.Visibility = ViewStates.Gone;
            }

            // Disabling the row blocks the payer list, though Startup and a customer change can
            // still set the payer.
            llMainCustomer.Enabled = !LockPayer;
            btnClose = view?.FindViewById<ImageButton>(Resource.Id.btnClose);
            txvTitle = view?.FindViewById<TextView>(Resource.Id.txvTitle);
            btnApplyFilter = view?.FindViewById<Button>(Resource.Id.btnOK);
            btnClearFilter = view?.FindViewById<Button>(Resource.Id.btnClear);
            tvTaskDeadline = view?.FindViewById<TextView>(Resource.Id.tvTaskDeadline);
            LinearLayout llTaskDeadline = view?.FindViewById<LinearLayout>(Resource.Id.llTaskDeadline);
            llTaskDeadline.Click += LlTaskDeadline_Click;
            llTaskDeadline.Enabled = !LockPickUpDate;
            if(ForPickup)
            {
                // For pickups the date label switches to the pickup wording.
                view.FindViewById<TextView>(Resource.Id.tvDueDateText).Text = Resources.GetString(Resource.String.picker_mov_dialog_surrounding_A);
            }

            btnClose.Click += (sender, e) =>
            {
                Dismiss();
            };

            btnApplyFilter.Click += BtnOk_Click;

            // Clear closes the dialog without raising DialogResult.
            btnClearFilter.Click += (s, e) =>
            {
                OnClear();
                Dismiss();
            };

            tvwComment.AfterTextChanged += TvwComment_AfterTextChanged;

            tvwComment.BeforeTextChanged += TvwComment_BeforeTextChanged;

            Startup();

            return view;
        }

        private void TvwComment_BeforeTextChanged(object sender, TextChangedEventArgs e)
        {
            int MAX_CHAR_VALUE = 200;
            // When the box already holds 200 characters and a change is about to insert one
            // character, a toast is shown and the text is reset to e.Text, the content before the
            // change, with the cursor placed at its end.
            if (tvwComment.Text.Length == MAX_CHAR_VALUE && e.AfterCount == 1)
            {
                ControlUtils.ShowToast(Context, GetString(Resource.String.COMMON_EditMaximumCharacters).With(MAX_CHAR_VALUE));
                tvwComment.Text = e.Text.ToString();
                tvwComment.SetSelection(MAX_CHAR_VALUE);
            }
        }

        private void TvwComment_AfterTextChanged(object sender, AfterTextChangedEventArgs e)
        {
            // Uses the same 200-character limit as TvwComment_BeforeTextChanged.
            tvwComment.MaxCharValidation(200);
        }

        private void LlTaskDeadline_Click(object sender, EventArgs e)
        {
            // The picker opens on the selected date or, if none, today; no check happens here, and
            // a past date is rejected only on OK.
            DatePickerDialog dateTimePickerDialog = new DatePickerDialog(Resources.GetString(Resource.String.ScheduledCurrentDate_DialogTitle), SelectedMovementDate ?? DateTime.Today);
            dateTimePickerDialog.OkClicked += (ss, selectedDate) =>
            {
                SelectedMovementDate = selectedDate;
                tvTaskDeadline.Text = selectedDate.ToShortDateString();
            };
            dateTimePickerDialog.Show(((BaseActivity)Activity).SupportFragmentManager, "DatePickerDialog");
        }

        private void Startup()
        {
            // The title is the pickup or delivery caption followed by whichever parts are set;
            // barcode B1, model M2 and no logo give "<caption> - B1 - M2".
            txvTitle.Text = $"{(ForPickup ? GetString(Resource.String.MemMovementDialog_Pickup_Title) : GetString(Resource.String.MemMovementDialog_Delivery_Title))} {(SelectedDsBarcode.IsNullOrEmpty() ? "" : $"- {SelectedDsBarcode}")}{(SelectedDsModel.IsNullOrEmpty() ? "" : $" - {SelectedDsModel}")}{(SelectedDsLogo.IsNullOrEmpty() ? "" : $" - {SelectedDsLogo}")}";

            if (SelectedCustomerId != null)
            {
                // If GetInstance finds no customer, the null-conditional leaves the field with a
                // null text.
                tvwCustomer.Text = CUS.Customer.GetInstance(SelectedCustomerId)?.DsTitle;
            }
            else
            {
                tvwCustomer.Text = Resources.GetString(Resource.String.TransferOperationFilterDialog_CustomerNotSelected);
            }

            if (SelectedPayerId != null)
            {
                tvwMainCustomer.Text = CUS.Customer.GetInstance(SelectedPayerId)?.DsTitle;
            }
            else
            {
                tvwMainCustomer.Text = Resources.GetString(Resource.String.TransferOperationFilterDialog_CustomerNotSelected);
            }

            if (SelectedMovementDate != null)
            {
                tvTaskDeadline.Text = (SelectedMovementDate).Value.ToShortDateString();
            }
            tvwComment.Text = SelectedDsMovementComment;

            // The payer is filled automatically only when there is exactly one non-null candidate,
            // either a single linked main customer or the customer itself when it has none;
            // otherwise the payer passed to the constructor stays.
            List<CUS.Customer> customers = CUS.CustomerPayer.RetrieveByCustomer(SelectedCustomerId).Select(mc => mc.MainCustomer).ToList();

            if (!customers.Any())
                customers.Add(CUS.Customer.GetInstance(SelectedCustomerId));

            if (customers.Count == 1 && customers[0] != null)
            {
                SetPayerInfo(customers.FirstOrDefault().IdCustomer);
            }
        }

        private void CustomerDialog_ItemClick(object sender, long e)
        {
            SetCustomerInfo(e);

        }

        private void PayerDialog_ItemClick(object sender, long e)
        {
            SetPayerInfo(e);
        }

        private void LlCustomerTo_Click(object sender, EventArgs e)
        {
            CustomerDialog.Show(Activity.SupportFragmentManager, "TECustomerDialog");
        }

        /// <summary>
        /// Unlike Startup, a customer change always resets the payer: a single candidate becomes
        /// the payer, two or more clear it so the user must choose, and a customer with no linked
        /// payers becomes its own payer.
        /// </summary>
        private void SetCustomerInfo(long? idCustomer)
        {
            SelectedCustomerId = idCustomer;

            tvwCustomer.Text = CUS.Customer.GetInstance(SelectedCustomerId)?.DsTitle;


            List<CUS.Customer> customers = CUS.CustomerPayer.RetrieveByCustomer(SelectedCustomerId).Select(mc => mc.MainCustomer).ToList();

            if (!customers.Any())
                customers.Add(CUS.Customer.GetInstance(SelectedCustomerId));

            if (customers.Count == 1)
            {
                SetPayerInfo(customers.FirstOrDefault().IdCustomer);
            }
            else
            {
                SetPayerInfo(null);
            }
        }

        /// <summary>
        /// When no customer title is found, the payer field shows the not-selected caption.
        /// </summary>
        private void SetPayerInfo(long? idPayer = null)
        {
            SelectedPayerId = idPayer;

            tvwMainCustomer.Text = CUS.Customer.GetInstance(SelectedPayerId)?.DsTitle ??
                   Resources.GetString(Resource.String.TransferOperationFilterDialog_CustomerNotSelected);
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // A null date compares as false here, so it falls through to the else-if, fails its
            // non-null check and gets the general error; a date before today gets the date error
            // instead.
            if (SelectedMovementDate < DateTime.Today)
            {
                ControlUtils.NotificationShow(Context,
                Resource.String.Scheduling_DateTimeMinValidation_Title,
                Resource.String.Error_Caption);
            }
            else if ((ForPickup || SelectedCustomerId != null) && (!Global.Agent.Dealer.FlPayerMandatoryOnMemTransactions || SelectedPayerId != null) && SelectedMovementDate != null)
            {
                // Reached only when a customer is set or this is a pickup, a payer is set or not
                // mandatory, and the date is today or later.
                OnDialogResult();
                Dismiss();
            }
            else
            {
                ControlUtils.NotificationShow(Context, Resource.String.MemMovementDialog_Error, Resource.String.Error_Caption);
            }
        }
    }
}
