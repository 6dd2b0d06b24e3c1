/*
 * A fragment that shows and edits the header of one customer order: which existing order is
 * picked, the contract, the payment type, the shipment date, two free-text comments and up to five
 * attribute spinners. The constructor stores the customer. OnCreateView binds the controls, fills
 * the lists that depend only on that customer, and raises FragmentReady. SetOrder then supplies
 * the order and copies its values into the controls. After that, most edits are written straight
 * into that Order by the event handlers. Picks made in the contract, copy and comment dialogs come
 * back through their events, and PrepareOrderToSave copies the comments and attributes into an
 * order the caller passes in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Content.Res;
using Android.Util;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.Dialogs;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.ControlLibrary;

namespace ZenviRo.Droid.UI.Order
{
    /// <summary>
    /// Handlers that write to Order assume SetOrder has already run, so the host should call it
    /// after FragmentReady and before the user can interact.
    /// </summary>
    public class OrderInfoFragment : ZenviRo.Droid.Fragments.V4FragmentBase
    {
        /// <summary>
        /// Raised as the last step of OnCreateView, once every control is bound and the order and
        /// attribute lists are filled, so a subscriber can safely call SetOrder.
        /// </summary>
        public event EventHandler FragmentReady;
        protected virtual void OnFragmentReady()
        {
            if (FragmentReady != null)
                FragmentReady(this, EventArgs.Empty);
        }

        /// <summary>
        /// Carries the IdOrder of the order chosen in the order spinner, or null when the spinner's
        /// SelectedItem gives no CustomerOrder.
        /// </summary>
        public event EventHandler<Int64?> OrderSelected;
        protected virtual void OnOrderSelected(Int64? idOrder)
        {
            if (OrderSelected != null)
                OrderSelected(this, idOrder);
        }

        /// <summary>
        /// Raised only after the chosen contract has been written into Order and the payment types
        /// have been reloaded for it.
        /// </summary>
        public event EventHandler<CUS.ContractCustomer> ContractSelected;
        protected virtual void OnContractSelected(CUS.ContractCustomer contractCustomer)
        {
            if (ContractSelected != null)
                ContractSelected(this, contractCustomer);
        }

        /// <summary>
        /// Passes on the dialog's choice unchanged; this fragment does not copy anything itself.
        /// </summary>
        public event EventHandler<ORD.CopiedOrder> CopiedOrderSelected;
        protected virtual void OnCopiedOrderSelected(ORD.CopiedOrder copiedOrder)
        {
            if (CopiedOrderSelected != null)
                CopiedOrderSelected(this, copiedOrder);
        }

        /// <summary>
        /// The order being edited. Only SetOrder assigns it; the handlers change it in place and
        /// never replace it.
        /// </summary>
        private ORD.Order Order { get; set; }
        /// <summary>
        /// Set by the constructor; used to load the order list, the dealer's attribute titles, the
        /// valid contracts and whether financial comments are shown.
        /// </summary>
        private CUS.Customer Customer { get; set; }
        private Int64? IdVisit { get; set; }

        #region Layout Controls
        /// <summary>
        /// Stays null until OnCreateOptionsMenu runs, which is why RefreshMenu reaches it with a
        /// null-conditional call.
        /// </summary>
        IMenuItem mnuCopyOrder { get; set; }

        TELREVIOSpinner spnOrder { get; set; }

        LinearLayout llContract { get; set; }
        TextView tvContract { get; set; }

        TELREVIOSpinner spnPaymentType { get; set; }

        LinearLayout llShipmentDate { get; set; }
        TextView tvShipmentDate { get; set; }

        LinearLayout llComment { get; set; }
        Button btnCommentTemplate { get; set; }
        EditText etCommentTemplate { get; set; }

        LinearLayout llFinancialComment { get; set; }
        Button btnFinancialCommentTemplate { get; set; }
        EditText etFinancialCommentTemplate { get; set; }

        TextView tvCustomerAttributeTitle { get; set; }

        LinearLayout llAttribute1 { get; set; }
        TELREVIOSpinner spnAttribute1 { get; set; }

        LinearLayout llAttribute2 { get; set; }
        TELREVIOSpinner spnAttribute2 { get; set; }

        LinearLayout llAttribute3 { get; set; }
        TELREVIOSpinner spnAttribute3 { get; set; }

        LinearLayout llAttribute4 { get; set; }
        TELREVIOSpinner spnAttribute4 { get; set; }

        LinearLayout llAttribute5 { get; set; }
        TELREVIOSpinner spnAttribute5 { get; set; }
        #endregion

        /// <summary>
        /// Built once per created view in FillOrders, with a "Select" placeholder text.
        /// </summary>
        public GenericSpinnerAdapter<ORD.CustomerOrder> OrderSpinnerAdapter { get; set; }
        /// <summary>
        /// Created on the first FillPaymentTypes call and then reused; only its items are replaced
        /// when the contract changes.
        /// </summary>
        public GenericSpinnerAdapter<ACC.PaymentType> PaymentTypeAdapter { get; set; }

        private OrderCommentTemplateDialog orderCommentTemplateDialog;
        /// <summary>
        /// Created on first use, so CommentAdded is subscribed exactly once. The same instance
        /// serves both comment kinds, so CommentType has to be set before each Show.
        /// </summary>
        private OrderCommentTemplateDialog OrderCommentTemplateDialog
        {
            get
            {
                if (orderCommentTemplateDialog == null)
                {
                    orderCommentTemplateDialog = new OrderCommentTemplateDialog();
                    orderCommentTemplateDialog.ShowsDialog = true;
                    orderCommentTemplateDialog.CommentAdded += OrderCommentTemplateDialog_CommentAdded;
                }
                return orderCommentTemplateDialog;
            }
        }

        private OrderContractDialog orderContractDialog;
        /// <summary>
        /// Same lazy, single-subscription pattern as the comment dialog; its list is refilled
        /// before each Show.
        /// </summary>
        private OrderContractDialog OrderContractDialog
        {
            get
            {
                if (orderContractDialog == null)
                {
                    orderContractDialog = new OrderContractDialog();
                    orderContractDialog.ShowsDialog = true;
                    orderContractDialog.ContractSelected += OrderContractDialog_ContractSelected;
                }
                return orderContractDialog;
            }
        }

        private OrderCopyDialog orderCopyDialog;
        /// <summary>
        /// Same lazy pattern; OrderSelected is forwarded through CopiedOrderSelected.
        /// </summary>
        private OrderCopyDialog OrderCopyDialog
        {
            get
            {
                if (orderCopyDialog == null)
                {
                    orderCopyDialog = new OrderCopyDialog();
                    orderCopyDialog.ShowsDialog = true;
                    orderCopyDialog.OrderSelected += OrderCopyDialog_OrderSelected;
                }
                return orderCopyDialog;
            }
        }

        /// <summary>
        /// Stores only the customer and visit id; no order exists until SetOrder is called.
        /// </summary>
        public OrderInfoFragment(CUS.Customer customer, Int64? idVisit)
            :base()
        {
            Customer = customer;
            IdVisit = idVisit;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // attachToRoot is false because the fragment manager attaches the returned view
            // itself.
            var view = inflater.Inflate(Resource.Layout.order_info_layout, container, false);
            
            // Set on view controls and events
            SetControlsAndEvents(view);

            // Fill controls
            StartUp();

            // After action method
            OnFragmentReady();

            return view;
        }

        public override void OnDestroyView()
        {
            base.OnDestroyView();
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            // Without this, Android would not call OnCreateOptionsMenu or OnOptionsItemSelected
            // for this fragment.
            base.OnCreate(savedInstanceState);

            // Fragment has its own set of menu options
            HasOptionsMenu = true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Only the copy-order item is handled here; the result still comes from the base call
            // for every item.
            switch (item.ItemId)
            {
                case Resource.Id.mnuCopyOrder:
                    ShowOrderCopyDialog();
                    break;
            }

            return base.OnOptionsItemSelected(item);
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            Activity.MenuInflater.Inflate(Resource.Menu.order_info_menu, menu);

            // Define menu items
            mnuCopyOrder = menu.FindItem(Resource.Id.mnuCopyOrder);

            // Runs as soon as the item exists, because an earlier RefreshMenu from SetOrder found
            // mnuCopyOrder still null and changed nothing.
            RefreshMenu();

            base.OnCreateOptionsMenu(menu, inflater);
        }

        #region Events
        void SpnOrder_ItemSelectedNew(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // Handlers are attached with ItemSelectedNew, so selections made through
            // SetSelectedIdWithoutEvents in RefreshFragment do not reach here.
            ORD.CustomerOrder customerOrder = spnOrder.SelectedItem<ORD.CustomerOrder>();

            OnOrderSelected(customerOrder?.IdOrder);
        }

        void LlContract_Click(object sender, EventArgs e)
        {
            ShowContractDialog();
        }

        void SpnPaymentType_ItemSelectedNew(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // An item id of Int64.MinValue is stored as a null payment type; any other id is
            // stored as it is.
            Order.IdPaymentType = (e.Id == Int64.MinValue) ? null : (Int64?)e.Id;
        }

        void LlShipmentDate_Click(object sender, EventArgs e)
        {
            ShowShipmentDateDialog();
        }

        void BtnCommentTemplate_Click(object sender, EventArgs e)
        {
            ShowCommentDialog(ORD.CommentTypes.Comment);
        }

        void BtnFinancialCommentTemplate_Click(object sender, EventArgs e)
        {
            ShowCommentDialog(ORD.CommentTypes.FinancialComment);
        }

        void EtCommentTemplate_AfterTextChanged(object sender, Android.Text.AfterTextChangedEventArgs e)
        {
            // Runs on every text change, including programmatic ones from RefreshFragment and
            // InsertText. The text is stored untrimmed; PrepareOrderToSave trims it later.
            Order.DsNote = etCommentTemplate.Text;
        }

        void EtFinancialCommentTemplate_AfterTextChanged(object sender, Android.Text.AfterTextChangedEventArgs e)
        {
            Order.DsNote2 = etFinancialCommentTemplate.Text;
        }

        void OrderCommentTemplateDialog_CommentAdded(object sender, string e)
        {
            // The dialog's CommentType, set in ShowCommentDialog, decides which edit text receives
            // the inserted template.
            OrderCommentTemplateDialog dialog = (OrderCommentTemplateDialog)sender;

            SetComment(dialog.CommentType, e);
        }

        void OrderContractDialog_ContractSelected(object sender, CUS.ContractCustomer e)
        {
            // The update is wrapped in an action so it can run either at once or from the
            // confirmation callback.
            Action contractSelectedInternal = () =>
            {
                this.Order.IdContract = e.IdContract;
                this.Order.IdContractCustomer = e.IdContractCustomer;
                tvContract.Text = e.Contract.DsCommercialContract;

                // Payment types are reloaded for the order's contract customer, and the holder's
                // default replaces whatever payment type the order had.
                var paymentTypeHolder = SetPaymentTypeSpinner(Order.ContractCustomer);
                this.Order.IdPaymentType = paymentTypeHolder.DefaultPaymentType;

                OnContractSelected(e);
            };

            // A prompt appears only when the order already has a contract and a different one was
            // picked. For example, IdContract 5 and a pick of 7 asks first, while null or a pick
            // of 5 applies at once. In the prompt case, the action runs only through the
            // ConfirmShow callback.
            if (Order.IdContract.HasValue && !Order.IdContract.Equals(e.IdContract))
            {
                ControlUtils.ConfirmShow(Activity, Resource.String.OrderInfoSelectAnotherContractMessage, () =>
                {
                    contractSelectedInternal.Invoke();
                });
            }
            else contractSelectedInternal.Invoke();
        }

        /// <summary>
        /// Fills the payment spinner with the types allowed for the contract customer and locks the
        /// spinner when changing is not allowed. The holder is returned so the contract handler can
        /// use its default; RefreshFragment ignores it and keeps the order's saved payment type.
        /// </summary>
        ORD.AvailablePaymentTypeHolder SetPaymentTypeSpinner(CUS.ContractCustomer contractCustomer)
        {
            var paymentTypeHolder = ORD.OrderManager.GetPaymentTypes(contractCustomer);

            FillPaymentTypes(paymentTypeHolder.AvailablePaymentTypes);
            spnPaymentType.Enabled = paymentTypeHolder.AllowChangingPaymentType;

            return paymentTypeHolder;
        }

        void OrderCopyDialog_OrderSelected(object sender, ORD.CopiedOrder e)
        {
            OnCopiedOrderSelected(e);
        }
        #endregion

        /// <summary>
        /// Fills only the lists that depend on the customer. Order-specific selections wait for
        /// SetOrder.
        /// </summary>
        private void StartUp()
        {
            FillOrders();
            FillAttributes();
        }

        /// <summary>
        /// Needs the view to exist, because RefreshFragment writes to the bound controls straight
        /// away.
        /// </summary>
        public void SetOrder(ORD.Order order)
        {
            this.Order = order;
            RefreshFragment();
        }

        private void RefreshFragment()
        {
            RefreshMenu();

            // The payment list is refilled before the order's IdPaymentType is selected, so that
            // id is present in the adapter.
            SetPaymentTypeSpinner(Order.ContractCustomer);

            // The WithoutEvents calls keep a restored selection from raising OrderSelected or
            // rewriting IdPaymentType. The attribute spinners have no handlers in this class, so
            // they use plain SetSelectedId.
            spnOrder.SetSelectedIdWithoutEvents<ORD.CustomerOrder>(Order.IdOrder);
            tvContract.Text = Order.Contract.DsCommercialContract;
            spnPaymentType.SetSelectedIdWithoutEvents<ACC.PaymentType>(Order.IdPaymentType);
            tvShipmentDate.Text = Order.DsShipment;
            // Setting these texts fires AfterTextChanged, which writes the same values back into
            // Order.
            etCommentTemplate.Text = Order.DsNote;
            etFinancialCommentTemplate.Text = Order.DsNote2;
            spnAttribute1.SetSelectedId<ORD.GroupCodeValue>(Order.IdGroupCode1);
            spnAttribute2.SetSelectedId<ORD.GroupCodeValue>(Order.IdGroupCode2);
            spnAttribute3.SetSelectedId<ORD.GroupCodeValue>(Order.IdGroupCode3);
            spnAttribute4.SetSelectedId<ORD.GroupCodeValue>(Order.IdGroupCode4);
            spnAttribute5.SetSelectedId<ORD.GroupCodeValue>(Order.IdGroupCode5);

            // Shows/hide contracts
            llContract.Visibility = (!Customer.GetValidContractCustomers(Order.DtOrder).Any()) ? ViewStates.Gone : ViewStates.Visible;

            // Shows/hide financial comments
            llFinancialComment.Visibility = (Customer.IsDirectCustomer) ? ViewStates.Visible : ViewStates.Gone;
        }

        private void SetControlsAndEvents(View view)
        {
            spnOrder = view.FindViewById<TELREVIOSpinner>(Resource.Id.spnOrder);

            llContract = view.FindViewById<LinearLayout>(Resource.Id.llContract);
            tvContract = view.FindViewById<TextView>(Resource.Id.tvContract);

            spnPaymentType = view.FindViewById<TELREVIOSpinner>(Resource.Id.spnPaymentType);
            
            llShipmentDate = view.FindViewById<LinearLayout>(Resource.Id.llShipmentDate);
            tvShipmentDate = view.FindViewById<TextView>(Resource.Id.tvShipmentDate);

            llComment = view.FindViewById<LinearLayout>(Resource.Id.llComment);
            btnCommentTemplate = view.FindViewById<Button>(Resource.Id.btnCommentTemplate);
            etCommentTemplate = view.FindViewById<EditText>(Resource.Id.etComment);

            llFinancialComment = view.FindViewById<LinearLayout>(Resource.Id.llFinancialComment);
            btnFinancialCommentTemplate = view.FindViewById<Button>(Resource.Id.btnFinancialCommentTemplate);
            etFinancialCommentTemplate = view.FindViewById<EditText>(Resource.Id.etFinancialCommentTemplate);

            tvCustomerAttributeTitle = view.FindViewById<TextView>(Resource.Id.tvCustomerAttributeTitle);

            llAttribute1 = view.FindViewById<LinearLayout>(Resource.Id.llAttribute1);
            spnAttribute1 = view.FindViewById<TELREVIOSpinner>(Resource.Id.spnAttribute1);

            llAttribute2 = view.FindViewById<LinearLayout>(Resource.Id.llAttribute2);
            spnAttribute2 = view.FindViewById<TELREVIOSpinner>(Resource.Id.spnAttribute2);

            llAttribute3 = view.FindViewById<LinearLayout>(Resource.Id.llAttribute3);
            spnAttribute3 = view.FindViewById<TELREVIOSpinner>(Resource.Id.spnAttribute3);

            llAttribute4 = view.FindViewById<LinearLayout>(Resource.Id.llAttribute4);
            spnAttribute4 = view.FindViewById<TELREVIOSpinner>(Resource.Id.spnAttribute4);

            llAttribute5 = view.FindViewById<LinearLayout>(Resource.Id.llAttribute5);
            spnAttribute5 = view.FindViewById<TELREVIOSpinner>(Resource.Id.spnAttribute5);

            // Makes the layout receive the Click events attached below.
            llContract.Clickable = true;

            // Events
            spnOrder.ItemSelectedNew += SpnOrder_ItemSelectedNew;
            // Both clickable layouts route their clicks through SingleEventTrigger; the two
            // comment buttons subscribe directly.
            llContract.Click += new SingleEventTrigger(LlContract_Click).Trigger;
            spnPaymentType.ItemSelectedNew += SpnPaymentType_ItemSelectedNew;
            llShipmentDate.Click += new SingleEventTrigger(LlShipmentDate_Click).Trigger;
            btnCommentTemplate.Click += BtnCommentTemplate_Click;
            btnFinancialCommentTemplate.Click += BtnFinancialCommentTemplate_Click;
            etCommentTemplate.AfterTextChanged += EtCommentTemplate_AfterTextChanged;
            etFinancialCommentTemplate.AfterTextChanged += EtFinancialCommentTemplate_AfterTextChanged;
        }

        private void FillOrders()
        {
            // An order with a null IdOrder gets item id 0 through GetValueOrDefault.
            OrderSpinnerAdapter = new GenericSpinnerAdapter<ORD.CustomerOrder>
            (
                Activity,
                t => t.IdOrder.GetValueOrDefault(),
                r => r.DsOrderInfo,
                GetString(Resource.String.Select)
            );

            OrderSpinnerAdapter.Items.ReplaceAllExistingItems(
                ORD.CustomerOrder.RetrieveByCustomer(Customer.IdCustomer),
                true
            );
            OrderSpinnerAdapter.ViewTextColor = Color.White;

            spnOrder.Adapter = OrderSpinnerAdapter;
        }

        private void FillAttributes()
        {
            // If there is no default title instance, groupCodeTitle is null, every value list
            // below is null, and all five slots are hidden.
            ORD.GroupCodeTitle groupCodeTitle = ORD.GroupCodeTitle.GetDefaultInstance(Customer.IdDealer);
            LinearLayout[] layouts = { llAttribute1, llAttribute2, llAttribute3, llAttribute4, llAttribute5 };
            TELREVIOSpinner[] spinners = { spnAttribute1, spnAttribute2, spnAttribute3, spnAttribute4, spnAttribute5 };

            // Slot i shows attribute number i + 1. For example, if only attributes 1 and 3 have
            // values, slots 2, 4 and 5 are hidden and the title stays visible.
            for (int i = 0; i < layouts.Length; i++)
            {
                LinearLayout layout = layouts[i];
                TELREVIOSpinner spinner = spinners[i];

                var groupCodeValues = groupCodeTitle?.Values(i + 1);
                var titles = groupCodeTitle?.GroupCodeTitles(i + 1);

                if (groupCodeValues.IsNullOrEmpty())
                {
                    layout.Visibility = ViewStates.Gone;
                    continue;
                }

                layout.Visibility = ViewStates.Visible;

                var spinnerAdapter = new GenericSpinnerAdapter<ORD.GroupCodeValue>
                (
                    Activity,
                    t => t.IdCodeValue.GetValueOrDefault(),
                    r => r.DsValue,
                    $"[{titles}]"
                );

                spinnerAdapter.Items.ReplaceAllExistingItems(groupCodeValues, true);
                spinnerAdapter.ViewTextColor = Color.White;

                spinner.Adapter = spinnerAdapter;
            }

            // The section title is shown only when at least one attribute slot stayed visible.
            tvCustomerAttributeTitle.Visibility = (layouts.Any(l => l.Visibility == ViewStates.Visible)) ? ViewStates.Visible : ViewStates.Gone;
        }

        private void FillPaymentTypes(List<ACC.PaymentType> availablePaymentTypes)
        {
            // The adapter is created once, so later contract changes keep the same spinner adapter
            // and only swap its items.
            if (PaymentTypeAdapter == null)
            {
                PaymentTypeAdapter = new GenericSpinnerAdapter<ACC.PaymentType>
                (
                    Activity,
                    t => t.IdPaymentType.GetValueOrDefault(),
                    r => r.DsPaymentType,
                    GetString(Resource.String.Nil)
                );

                spnPaymentType.Adapter = PaymentTypeAdapter;
            }

            PaymentTypeAdapter.Items.ReplaceAllExistingItems(availablePaymentTypes, true);
            PaymentTypeAdapter.ViewTextColor = Color.White;

            // Tells the spinner that the items were replaced, so the new list appears.
            PaymentTypeAdapter.NotifyDataSetChanged();
        }

        private void ShowOrderCopyDialog()
        {
            // Fill select orders which could be copied
            List<ORD.CopiedOrder> copiedOrders = ORD.CopiedOrder.RetrieveCopyableOrders(Order.IdCustomerDelivery, Order.IdContract);

            // Empty the data source and fill items
            OrderCopyDialog.CopiedOrders.ReplaceAllExistingItems(copiedOrders);

            // Show dialog
            OrderCopyDialog.Show(Activity.SupportFragmentManager, "OrderCopyDialog");
        }

        /// <summary>
        /// Lists the customer's contracts valid on the order date, the same test that decides
        /// whether the contract row is visible.
        /// </summary>
        private void ShowContractDialog()
        {
            // Fill select contracts which could be used 
            List<CUS.ContractCustomer> contractCustomers = Customer.GetValidContractCustomers(Order.DtOrder);

            // Empty the data source and fill items
            OrderContractDialog.ContractCustomers.ReplaceAllExistingItems(contractCustomers);

            // Show the dialog
            OrderContractDialog.Show(Activity.SupportFragmentManager, "OrderContractDialog");
        }

        private void ShowShipmentDateDialog()
        {
            // The picker opens on the current shipment date, or on today when none is set.
            DatePickerDialog dialog = new DatePickerDialog(GetString(Resource.String.SelectShipmentDateDialogMessage), (Order.DtShipment ?? DateTime.Today));
            dialog.OkClicked += (ss, selectedDate) =>
            {
                // Only dates before today are refused; today itself is accepted. A refused date
                // leaves the order unchanged.
                if (selectedDate < DateTime.Today)
                {
                    ControlUtils.NotificationShow(Activity, Activity.Resources.GetString(Resource.String.ErrorDateLowerThanToday), Resource.Raw.cartoon047);
                    return;
                }

                Order.DtShipment = selectedDate;
                // The label is redrawn from DsShipment after DtShipment changes, so the display
                // follows the order's own formatting.
                tvShipmentDate.Text = Order.DsShipment;
            };

            dialog.Show(Activity.SupportFragmentManager, "DatePickerDialog");
        }

        private void ShowCommentDialog(ORD.CommentTypes commentType)
        {
            // Set before Show, because CommentAdded reads this value back from the shared dialog
            // instance.
            OrderCommentTemplateDialog.CommentType = commentType;
            OrderCommentTemplateDialog.Show(Activity.SupportFragmentManager, "OrderCommentTemplateDialog");
        }

        private void SetComment(ORD.CommentTypes commentType, string comment)
        {
            // Any other comment type is ignored.
            switch (commentType)
            {
                case ORD.CommentTypes.Comment:
                    InsertText(etCommentTemplate, comment);
                    break;

                case ORD.CommentTypes.FinancialComment:
                    InsertText(etFinancialCommentTemplate, comment);
                    break;
            }
        }

        /// <summary>
        /// Inserts at startIndex, or at the cursor when the default -1 is passed, and then puts the
        /// cursor after the inserted text. For example, with "abc" and the cursor at 1, inserting
        /// "XY" gives "aXYbc" with the cursor at 3. A null text inserts nothing.
        /// </summary>
        private void InsertText(EditText editText, string textToBeInsert, int startIndex = -1)
        {
            if (editText == null)
                throw new ArgumentNullException(nameof(editText));
            if (textToBeInsert == null) textToBeInsert = string.Empty;
            if (startIndex < 0) startIndex = editText.SelectionStart;

            string txt = editText.Text.Insert(startIndex, textToBeInsert);

            // Assigning Text fires AfterTextChanged, so the full new text also lands in Order.
            editText.Text = txt;
            editText.SetSelection(startIndex + textToBeInsert.Length);
        }

        /// <summary>
        /// Writes into the order it is given, not the fragment's own Order. Comments are trimmed
        /// and passed through SafeText(100). Payment type, contract and shipment date are not
        /// copied here; the handlers write them into the fragment's Order when they change.
        /// </summary>
        public void PrepareOrderToSave(ORD.Order order)
        {
            order.DsNote = etCommentTemplate.Text.Trim().SafeText(100);
            order.DsNote2 = etFinancialCommentTemplate.Text.Trim().SafeText(100);

            // An attribute becomes null when its spinner's SelectedItem gives no GroupCodeValue.
            order.IdGroupCode1 = spnAttribute1.SelectedItem<ORD.GroupCodeValue>()?.IdCodeValue;
            order.IdGroupCode2 = spnAttribute2.SelectedItem<ORD.GroupCodeValue>()?.IdCodeValue;
            order.IdGroupCode3 = spnAttribute3.SelectedItem<ORD.GroupCodeValue>()?.IdCodeValue;
            order.IdGroupCode4 = spnAttribute4.SelectedItem<ORD.GroupCodeValue>()?.IdCodeValue;
            order.IdGroupCode5 = spnAttribute5.SelectedItem<ORD.GroupCodeValue>()?.IdCodeValue;
        }

        private void RefreshMenu()
        {
            // The copy item is hidden only when the delivery customer has contracts valid on the
            // order date and the order has no contract yet. Otherwise it is shown; for example,
            // once a contract is set, the item reappears.
            var orderAvailableToCopy = Order.CustomerDelivery.GetValidContractCustomers(Order.DtOrder).Any() && !Order.IdContract.HasValue;
            mnuCopyOrder?.SetVisible(!orderAvailableToCopy);
        }
    }
}
