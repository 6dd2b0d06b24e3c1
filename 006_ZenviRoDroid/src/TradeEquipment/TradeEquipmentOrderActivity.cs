/*
 * Records a pick-up order of trade equipment for one customer during a visit. OnCreate reads the
 * customer and visit ids from the intent, finds the views, then StartUp fills the payer spinner,
 * loads any existing pick-up transaction for that warehouse, customer and payer, loads the
 * warehouse balances into the list adapter, and fills the type, brand and model spinners with
 * categories found in those balances. The three category ids and the zero-stock flag are kept in
 * fields and pushed to the adapter together whenever one changes. The Done menu item asks for
 * confirmation, then Save copies the adapter's items into the transaction and persists it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using PRD;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary;
using CUS;
using POS;
using static ZenviRo.Droid.ControlLibrary.ControlUtils;
using POSTransaction = POS.Transaction;
using Android.Support.V7.Widget.Helper;

namespace ZenviRo.Droid.TradeEquipment
{
    /// <summary>
    /// Rotation and screen-size changes are handled by the activity itself, so it is not recreated
    /// and its fields and loaded data survive those changes.
    /// </summary>
    [Activity(Label = "@string/TradeEquipmentOrderActivity_Title",
        WindowSoftInputMode = SoftInput.StateAlwaysHidden,
        ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class TradeEquipmentOrderActivity : Activities.BaseActivity
    {
        #region Controls

        private TELREVIOSpinner spnPayer;
        private TELREVIOSpinner spnType;
        private TELREVIOSpinner spnBrand;
        private TELREVIOSpinner spnModel;
        private CheckBox cbWithZeroStock;
        private RecyclerView rcvTradeEquipments;
        private LinearLayout llDate;
        private TextView tvDate;
        private EditText edtComment;

        #endregion

        #region Properties
        /// <summary>
        /// Format for the date shown in tvDate; the month appears as an abbreviated name in the
        /// current culture.
        /// </summary>
        private static readonly string DATE_FORMAT = "dd MMM yyyy";
        /// <summary>
        /// Intent extra keys; a caller that omits one gets 0 from GetLongExtra.
        /// </summary>
        public const string IdCustomerLongKey = "TradeEquipmentOrderIdCustomerLongKey";
        public const string IdVisitLongKey = "TradeEquipmentOrderIdVisitLongKey";

        private DateTime selectedDate;
        private TradeEquipmentOrderListAdapter tradeEquipmentOrderListAdapter;
        private GenericSpinnerAdapter<Customer> payerAdapter;
        /// <summary>
        /// Filter state sent to the adapter by Filter; each category id is null when the matching
        /// spinner's selected item is null.
        /// </summary>
        private bool withZeroStock;
        private long? idBusinessCategory1;
        private long? idBusinessCategory2;
        private long? idBusinessCategory3;

        /// <summary>
        /// Setting this also rewrites tvDate, so it must not be set before SetControlsAndEvents has
        /// found tvDate.
        /// </summary>
        private DateTime SelectedDate
        {
            get { return selectedDate; }
            set
            {
                selectedDate = value;
                tvDate.Text = selectedDate.ToString(DATE_FORMAT);
            }
        }

        private Customer Customer { get; set; }
        private long IdVisit { get; set; }
        /// <summary>
        /// Stays null when the customer has no payers, because StartUp returns before loading it;
        /// the Done handler relies on that check.
        /// </summary>
        private List<Balance> Balances { get; set; }
        private Transaction Transaction { get; set; }
        #endregion

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.FreightItemMenu, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.miDone:
                    // Saving is offered only when balances were loaded and the customer has
                    // payers; otherwise a toast explains there is no equipment.
                    if (Balances?.Any() == true && Customer.CustomerPayers.Any())
                    {
                        ConfirmShow(this, Resource.String.MsgSaveRegister, () =>
                        {
                            Save();
                        });
                    }
                    else
                    {
                        ShowToast(this, Resource.String.TradeEquipmentOrderActivity_MsgNoTradeEquipment);
                    }

                    break;
            }

            return base.OnOptionsItemSelected(item);
        }

        public override int? ToolbarBackgroundColorResourceId
        {
            get
            {
                return Resource.Color.toolbar_TradeActivity;
            }
        }

        public override int? ToolbarIconResourceId
        {
            get
            {
                return Resource.Drawable.ic_shopping_cart_white_36dp;
            }
        }

        public override int? ToolbarSubTitleTextAppearanceResourceId { get { return Resource.Style.MyTextAppearance_TradeActivity; } }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.TradeEquipmentOrder);
            // A missing customer extra yields id 0, which is passed to Customer.GetInstance as is.
            long idCustomer = Intent.GetLongExtra(IdCustomerLongKey, 0);
            Customer = Customer.GetInstance(idCustomer);
            SetSubtitle(Customer.DsCustomer);

            IdVisit = Intent.GetLongExtra(IdVisitLongKey, 0);

            // Order matters: StartUp writes to tvDate, edtComment and the spinners, which
            // SetControlsAndEvents looks up first.
            SetControlsAndEvents();
            StartUp();
        }

        private void SetControlsAndEvents()
        {
            edtComment = FindViewById<EditText>(Resource.Id.edtComment);
            spnPayer = FindViewById<TELREVIOSpinner>(Resource.Id.spnPayer);
            spnType = FindViewById<TELREVIOSpinner>(Resource.Id.spnType);
            spnBrand = FindViewById<TELREVIOSpinner>(Resource.Id.spnBrand);
            spnModel = FindViewById<TELREVIOSpinner>(Resource.Id.spnModel);
            cbWithZeroStock = FindViewById<CheckBox>(Resource.Id.cbWithZeroStock);
            llDate = FindViewById<LinearLayout>(Resource.Id.llDate);
            tvDate = FindViewById<TextView>(Resource.Id.tvDate);
            rcvTradeEquipments = FindViewById<RecyclerView>(Resource.Id.rcvTradeEquipments);
            rcvTradeEquipments.SetLayoutManager(new LinearLayoutManager(this));

            spnType.ItemSelectedNew += SpnType_ItemSelectedNew;
            spnBrand.ItemSelectedNew += SpnBrand_ItemSelectedNew;
            spnModel.ItemSelectedNew += SpnModel_ItemSelectedNew;
            spnPayer.ItemSelectedNew += SpnPayer_ItemSelectedNew;
            cbWithZeroStock.CheckedChange += CbWithZeroStock_CheckedChange;
            llDate.Click += LlDate_Click;
        }

        private void StartUp()
        {
            // Without payers the screen keeps empty spinners and no list; Balances remains null,
            // so Done only shows a toast.
            if (!Customer.CustomerPayers.Any())
            {
                return;
            }

            payerAdapter = new GenericSpinnerAdapter<Customer>(this, r => r.IdCustomer.GetValueOrDefault(), r => r.DsCustomer);
            // Keeps one entry per main customer, then sorts by id; for example, payers whose main
            // ids are 7, 3 and 7 give two entries, 3 then 7.
            payerAdapter.Items.ReplaceAllExistingItems(
                Customer.CustomerPayers
                .GroupBy(x => x.IdCustomerMain)
                .Select(g => g.First())
                .Select(cp => cp.MainCustomer)
                .OrderBy(o => o.IdCustomer)
                .ToList());
            payerAdapter.ViewTextColor = Color.White;
            payerAdapter.ViewTextSize = 10;

            spnPayer.Adapter = payerAdapter;

            // The first transaction is looked up with the payer that has the lowest
            // IdCustomerMain; FirstOrDefault cannot return null here because the empty case
            // returned above.
            Transaction = Transaction
                .RetrieveByWarehouseFrom(IdVisit, Customer.IdWarehouse, Customer.IdCustomer, Customer.CustomerPayers.OrderBy(o =>
                o.IdCustomerMain).FirstOrDefault().IdCustomerMain, TransactionTypes.PickUp);
            // Restores comment and date from an existing transaction or sets the defaults; the
            // returned payer id is not used.
            SetTransactionDetailsOnScreen();
            Balances = Balance.RetrieveByIdWarehouse(Customer.IdWarehouse);
            // Existing transaction details go to the adapter with the balances, so quantities
            // saved earlier can be shown again.
            tradeEquipmentOrderListAdapter = new TradeEquipmentOrderListAdapter(this, Balances, Transaction?.TransactionDetails);
            // No notify is needed yet because the adapter is attached to the RecyclerView only on
            // the next line.
            Filter(false);
            rcvTradeEquipments.SetAdapter(tradeEquipmentOrderListAdapter);

            // Distinct non-null category ids of the products in the warehouse balances; the
            // spinners below offer only categories in these lists.
            var idBusinessCategory1List = Balances
                .Select(x => x.Product)
                .Select(y => y.IdBusinessCategory1)
                .Where(id => id.HasValue)
                .Distinct()
                .ToList();

            var idBusinessCategory2List = Balances
                .Select(x => x.Product)
                .Select(y => y.IdBusinessCategory2)
                .Where(id => id.HasValue)
                .Distinct()
                .ToList();

            var idBusinessCategory3List = Balances
                .Select(x => x.Product)
                .Select(y => y.IdBusinessCategory3)
                .Where(id => id.HasValue)
                .Distinct()
                .ToList();

            #region Modelo
            // Level three categories feed the model spinner, level two the brand spinner and level
            // one the type spinner, each filtered by the matching id list.
            GenericSpinnerAdapter<BusinessCategory> modeloAdapter = new GenericSpinnerAdapter<BusinessCategory>(this, r => r.IdBusinessCategory.GetValueOrDefault(), r => r.DsBusinessCategory, GetString(Resource.String.Modelo));
            modeloAdapter.Items.ReplaceAllExistingItems(BusinessCategory
                .RetrieveByLevel(BusinessCategoryLevels.Three)
                .Where(x => idBusinessCategory3List.Contains(x.IdBusinessCategory))
                .ToList(), true);
            modeloAdapter.ViewTextSize = 10;
            spnModel.Adapter = modeloAdapter;
            #endregion

            #region Marca
            GenericSpinnerAdapter<BusinessCategory> marcaAdapter = new GenericSpinnerAdapter<BusinessCategory>(this, r => r.IdBusinessCategory.GetValueOrDefault(), r => r.DsBusinessCategory, GetString(Resource.String.Marca));
            marcaAdapter.Items.ReplaceAllExistingItems(BusinessCategory
                .RetrieveByLevel(BusinessCategoryLevels.Two)
                .Where(x => idBusinessCategory2List.Contains(x.IdBusinessCategory))
                .ToList(), true);
            marcaAdapter.ViewTextSize = 10;
            spnBrand.Adapter = marcaAdapter;
            #endregion

            #region Tipo
            GenericSpinnerAdapter<BusinessCategory> tipoAdapter = new GenericSpinnerAdapter<BusinessCategory>(this, r => r.IdBusinessCategory.GetValueOrDefault(), r => r.DsBusinessCategory, GetString(Resource.String.TipoEquipo));
            tipoAdapter.Items.ReplaceAllExistingItems(BusinessCategory
                .RetrieveByLevel(BusinessCategoryLevels.One)
                .Where(x => idBusinessCategory1List.Contains(x.IdBusinessCategory))
                .ToList(), true);
            tipoAdapter.ViewTextSize = 10;
            spnType.Adapter = tipoAdapter;
            #endregion
        }

        /// <summary>
        /// Sends all four filter values at once, so changing one spinner keeps the other filters
        /// applied; the ?. skips it when StartUp never built the adapter.
        /// </summary>
        private void Filter(bool notifyDataSetChanged = true)
            => tradeEquipmentOrderListAdapter?.FilterAdapter(idBusinessCategory1,
                                                            idBusinessCategory2,
                                                            idBusinessCategory3,
                                                            withZeroStock,
                                                            notifyDataSetChanged);

        /// <summary>
        /// A transaction with an IdTransaction already exists, so its comment, date and main
        /// customer are shown; otherwise the date defaults to tomorrow and the comment is cleared.
        /// </summary>
        private long? SetTransactionDetailsOnScreen()
        {
            long? idCustomer = Customer.CustomerPayers.FirstOrDefault()?.IdCustomerMain;

            if (Transaction.IdTransaction != null)
            {
                edtComment.Text = Transaction.DsComment;
                SelectedDate = Transaction.DtTransaction;
                idCustomer = Transaction.IdMainCustomer;
            }
            else
            {
                SelectedDate = DateTime.Today.AddDays(1);
                edtComment.Text = "";
            }

            return idCustomer;
        }

        /// <summary>
        /// Runs only after the confirmation dialog; Transaction must have been loaded by StartUp or
        /// by a payer change.
        /// </summary>
        void Save()
        {
            // Details are rebuilt from the adapter on each save, so items no longer returned by
            // the adapter are not kept.
            Transaction.TransactionDetails.Clear();
            Transaction.TransactionDetails.AddRange(tradeEquipmentOrderListAdapter.RetrieveTransactionItems());

            // Refuses to save when no item has a quantity; a quantity of 0 still counts as
            // entered, since only null matches.
            if (Transaction.TransactionDetails.All(x => x.MtQuantity.Equals(null)))
            {
                ShowToast(this, Resource.String.TradeEquipmentOrderActivity_MsgQuantityMandatory);
                return;
            }

            // Header fields are filled only for a new transaction; an existing one keeps its
            // customer, payer, warehouse and visit.
            if (Transaction.IdTransaction == null)
            {
                Transaction.DsUniqueKey = Guid.NewGuid().ToString();
                Transaction.DtInsert = DateTime.Now;
                Transaction.IdTransactionType = (int)TransactionTypes.PickUp;
                Transaction.IdCustomerTo = Customer.IdCustomer;
                Transaction.IdMainCustomerTo = spnPayer.SelectedItem<Customer>().IdCustomer;
                Transaction.IdWarehouse = Customer.IdWarehouse;
                Transaction.IdVisit = IdVisit;
                Transaction.VrFlSent = false;
            }

            // The transaction is valid when any detail is valid; VrFlSent is set to the opposite,
            // so one without valid details is flagged as sent.
            Transaction.Valid = Transaction.TransactionDetails.Any(x => x.Valid);
            Transaction.VrFlSent = !Transaction.Valid;
            Transaction.DtTransaction = SelectedDate;
            Transaction.DsComment = edtComment.Text;

            try
            {
                // On success the notification closes the screen through Finish; on an exception
                // the message is shown and the screen stays open with the modified Transaction in
                // memory.
                TransactionManager.SaveTransaction(Transaction);
                NotificationShow(this, Resource.String.TradeEquipmentOrderActivity_MsgRegisterSaved, null, () => Finish());
            }
            catch (Exception ex)
            {
                NotificationShow(this, ex.Message, "");
            }
        }

        void LlDate_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current date; OkClicked assigns through the property so
            // tvDate is updated too.
            Dialogs.DatePickerDialog d = new Dialogs.DatePickerDialog(GetString(Resource.String.DataService), SelectedDate);
            d.OkClicked += (ss, selectedDate) => SelectedDate = selectedDate;
            d.Show(this.SupportFragmentManager, "ChooseInstallDatePickerDialog");
        }

        void SpnPayer_ItemSelectedNew(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // Each payer has its own pick-up transaction, so a new payer reloads it and may get
            // back one saved earlier.
            Transaction = Transaction
                .RetrieveByWarehouseFrom(IdVisit, Customer.IdWarehouse, Customer.IdCustomer, spnPayer.SelectedItem<Customer>()?.IdCustomer, TransactionTypes.PickUp);
            // The data is replaced without a notify because Filter on the next line notifies once
            // after filtering.
            tradeEquipmentOrderListAdapter.UpdateAdapter(Balances, Transaction?.TransactionDetails, false);
            Filter();
            SetTransactionDetailsOnScreen();
        }

        /// <summary>
        /// Each of these handlers updates one filter field and then reapplies every filter through
        /// Filter.
        /// </summary>
        void SpnModel_ItemSelectedNew(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            idBusinessCategory3 = spnModel.SelectedItem<BusinessCategory>()?.IdBusinessCategory;
            Filter();
        }

        void SpnBrand_ItemSelectedNew(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            idBusinessCategory2 = spnBrand.SelectedItem<BusinessCategory>()?.IdBusinessCategory;
            Filter();
        }

        void SpnType_ItemSelectedNew(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            idBusinessCategory1 = spnType.SelectedItem<BusinessCategory>()?.IdBusinessCategory;
            Filter();
        }

        void CbWithZeroStock_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            withZeroStock = cbWithZeroStock.Checked;
            Filter();
        }
    }
}
