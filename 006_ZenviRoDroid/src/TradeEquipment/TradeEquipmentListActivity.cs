/*
 * Shows one customer's trade-equipment balances, with the customer taken from the intent extras,
 * and lets the user return or move a chosen balance or start a new order. OnCreate reads the visit
 * and customer ids. SetControlsAndEvents then finds the views, and StartUp loads the balances into
 * a TradeEquipmentListAdapter. A tap on a row stores its balance in SelectedPosBalance and opens
 * the context menu, and the chosen entry copies that balance and the visit id into a lazily
 * created return or move dialog. When a dialog raises its event, the transaction it carries is
 * saved through POS.TransactionManager and the outcome is reported in a toast.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Support.V7.Widget.Helper;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Activities;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary;

namespace ZenviRo.Droid.TradeEquipment
{
    /// <summary>
    /// Because screen-size and orientation changes are handled here, rotation keeps the activity
    /// alive, so OnCreate does not run again and neither does the balance query in StartUp. The
    /// soft keyboard is kept hidden when the window gains focus.
    /// </summary>
    [Activity(
        ConfigurationChanges = Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Orientation,
        WindowSoftInputMode = SoftInput.StateAlwaysHidden,
        Label = "@string/TradeEquipmentListActivity_Title"
    )]
    public class TradeEquipmentListActivity : BaseActivity
    {
        #region Events

        #endregion

        #region Properties

        private CUS.Customer Customer { get; set; }

        private long IdVisit { get; set; }

        /// <summary>
        /// TradeEquipmentListAdapter_ItemClick sets this before the context menu opens, and
        /// OnContextItemSelected reads it. It stays null until the first row tap.
        /// </summary>
        private POS.Balance SelectedPosBalance { get; set; }

        private RecyclerView rcvTradeEquipmentList;

        private LinearLayout llNoData;

        private TradeEquipmentListAdapter tradeEquipmentListAdapter;

        /// <summary>
        /// This is an intent extra key that callers fill with the customer id; a missing extra is
        /// read as 0.
        /// </summary>
        public const string IdCustomerLongKey = "TradeEquipmentListIdCustomerLongKey";

        /// <summary>
        /// This is an intent extra key for the visit id; a missing extra is read as 0, which
        /// disables the add action.
        /// </summary>
        public const string IdVisitLongKey = "TradeEquipmentListIdVisitLongKey";

        private TradeEequipmentReturnDialog returnDialog;

        /// <summary>
        /// The dialog is built on first use and then reused, so the OnReturn handler is attached
        /// only once. Callers set Balance and IdVisit before every Show because the instance keeps
        /// the values from its previous use.
        /// </summary>
        private TradeEequipmentReturnDialog ReturnDialog
        {
            get
            {
                if (returnDialog == null)
                {
                    returnDialog = new TradeEequipmentReturnDialog();
                    returnDialog.ShowsDialog = true;
                    returnDialog.OnReturn += ReturnDialog_OnReturn;
                }
                return returnDialog;
            }
        }

        private TradeEequipmentMoveDialog moveDialog;

        /// <summary>
        /// This uses the same lazy, single-subscription pattern as ReturnDialog, with OnMove wired
        /// to MoveDialog_OnMove.
        /// </summary>
        private TradeEequipmentMoveDialog MoveDialog
        {
            get
            {
                if (moveDialog == null)
                {
                    moveDialog = new TradeEequipmentMoveDialog();
                    moveDialog.ShowsDialog = true;
                    moveDialog.OnMove += MoveDialog_OnMove;
                }
                return moveDialog;
            }
        }

        /// <summary>
        /// These overrides give the toolbar the trade-equipment colour, icon and subtitle text
        /// style.
        /// </summary>
        public override int? ToolbarBackgroundColorResourceId
        {
            get
            {
                return Resource.Color.TradeEquipmentToolbarBackground;
            }
        }

        public override int? ToolbarIconResourceId
        {
            get
            {
                return Resource.Drawable.ic_trade_equipment;
            }
        }

        public override int? ToolbarSubTitleTextAppearanceResourceId
        {
            get
            {
                return Resource.Style.TradeEquipmentToolbarSubTitleTextAppearance;
            }
        }

        #endregion

        #region Constructors


        #endregion

        #region Methods

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.TradeEquipmentListActivity);

            // A missing visit id becomes 0, and OnOptionsItemSelected only opens a new order when
            // the id is above 0.
            this.IdVisit = Intent.GetLongExtra(TradeEquipmentListActivity.IdVisitLongKey, 0);

            long idCustomer = Intent.GetLongExtra(TradeEquipmentListActivity.IdCustomerLongKey, 0);
            // The customer must be loaded before the subtitle is set and before StartUp runs,
            // because both read from it.
            this.Customer = CUS.Customer.GetInstance(idCustomer);
            this.SetSubtitle(this.Customer.DsCustomerTitleWithSignboardAndAddress);

            // SetControlsAndEvents must run first, because StartUp uses the RecyclerView and
            // no-data views that it looks up.
            this.SetControlsAndEvents();
            this.StartUp();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.menu_base_with_add, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// Only the equipment list gets entries. Ids 0 and 1 are the values OnContextItemSelected
        /// tests for return and move.
        /// </summary>
        public override void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
        {
            base.OnCreateContextMenu(menu, v, menuInfo);
            if (v.Id == Resource.Id.rcvTradeEquipmentList)
            {
                var info = (AdapterView.AdapterContextMenuInfo)menuInfo;
                menu.SetHeaderTitle(Resource.String.menu_main_item);

                menu.Add(0, 0, 0, Resources.GetString(Resource.String.TradeEquipmentListActivity_Return));
                menu.Add(0, 1, 1, Resources.GetString(Resource.String.TradeEquipmentListActivity_Move));
            }
        }

        public override bool OnContextItemSelected(IMenuItem item)
        {
            if (item.ItemId == 0)
            {
                // A return needs the customer's default warehouse. Without one, the user gets a
                // toast, no dialog opens and false is returned.
                if (!Customer.IdWarehouse.HasValue) {
                    ControlUtils.ShowToast(this, Resource.String.TradeEquipmentListActivity_NoDefaultWarehouse);
                    return false;
                }
                ReturnDialog.Balance = SelectedPosBalance;
                ReturnDialog.IdVisit = IdVisit;
                ReturnDialog.Show(this.SupportFragmentManager, "trade_equipment_return_dialog");

            }
            else if (item.ItemId == 1)
            {
                // Move skips the warehouse check and opens its dialog with the same selected
                // balance and visit id.
                MoveDialog.Balance = SelectedPosBalance;
                MoveDialog.IdVisit = IdVisit;
                MoveDialog.Show(this.SupportFragmentManager, "trade_equipment_move_dialog");
            }
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Resource.Id.action_menu_main_add)
            {
                // Without a visit the add action does nothing here. In every case the item is then
                // passed on to the base implementation.
                if (this.IdVisit > 0)
                {
                    // A null customer id is sent as 0.
                    var intent = new Intent(this, typeof(TradeEquipmentOrderActivity))
                        .PutExtra(TradeEquipmentOrderActivity.IdCustomerLongKey, this.Customer.IdCustomer.GetValueOrDefault())
                        .PutExtra(TradeEquipmentOrderActivity.IdVisitLongKey, this.IdVisit);
                    this.StartActivity(intent);
                }
            }
            return base.OnOptionsItemSelected(item);
        }

        private void SetControlsAndEvents()
        {
            this.llNoData = this.FindViewById<LinearLayout>(Resource.Id.llNoData);
            this.rcvTradeEquipmentList = this.FindViewById<RecyclerView>(Resource.Id.rcvTradeEquipmentList);
            // The list uses a vertical, non-reversed layout.
            this.rcvTradeEquipmentList.SetLayoutManager(new LinearLayoutManager(this, LinearLayout.Vertical, false));
        }

        private void StartUp()
        {
            // The query runs once. With no balances, the list stays hidden, no adapter is attached
            // and no context menu is registered, so no row tap can reach the menu.
            var posBalances = POS.Balance.RetrieveByIdCustomer(this.Customer.IdCustomer);
            if (posBalances.Any())
            {
                this.tradeEquipmentListAdapter = new TradeEquipmentListAdapter(posBalances);
                this.rcvTradeEquipmentList.SetAdapter(this.tradeEquipmentListAdapter);
                this.tradeEquipmentListAdapter.ItemClick += TradeEquipmentListAdapter_ItemClick;

                this.rcvTradeEquipmentList.Visibility = ViewStates.Visible;
                this.llNoData.Visibility = ViewStates.Gone;

                // Registering lets ShowContextMenu in the row-tap handler open the menu built in
                // OnCreateContextMenu.
                this.RegisterForContextMenu(this.rcvTradeEquipmentList);
            }
            else
            {
                this.rcvTradeEquipmentList.Visibility = ViewStates.Gone;
                this.llNoData.Visibility = ViewStates.Visible;
            }
        }

        private void TradeEquipmentListAdapter_ItemClick(object sender, POS.Balance balance)
        {
           // The balance is stored first, so the menu item chosen afterwards acts on this balance.
           SelectedPosBalance = balance;

            this.rcvTradeEquipmentList.ShowContextMenu();
        }

        /// <summary>
        /// The transaction built by the dialog is saved here. Any exception is caught and its full
        /// text shown in a toast, so a failed save does not end the activity.
        /// </summary>
        private void ReturnDialog_OnReturn(object sender, POS.Transaction posTransaction)
        {
            try
            {
                POS.TransactionManager.SaveTransaction(posTransaction);
                ControlUtils.ShowToast(this, Resource.String.TradeEquipmentListActivity_InsertOK);
            }
            catch (Exception ex)
            {
                ControlUtils.ShowToast(this, ex.ToString());
            }
        }

        /// <summary>
        /// This handles transactions from the move dialog with the same save-and-toast steps as
        /// ReturnDialog_OnReturn.
        /// </summary>
        private void MoveDialog_OnMove(object sender, POS.Transaction posTransaction)
        {
            try
            {
                POS.TransactionManager.SaveTransaction(posTransaction);
                ControlUtils.ShowToast(this, Resource.String.TradeEquipmentListActivity_InsertOK);
            }
            catch (Exception ex)
            {
                ControlUtils.ShowToast(this, ex.ToString());
            }
        }

        #endregion


    }
}
