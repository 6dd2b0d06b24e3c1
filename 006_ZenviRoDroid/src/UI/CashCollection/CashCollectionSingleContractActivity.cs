/*
 * Shows one customer's open items grouped by contract, with the customer's total debit and a
 * running total of the items the user has checked. OnCreate reads the customer id from the intent,
 * loads the Customer, binds the views, then Startup wires the adapter's events and loads the data.
 * A long press on an item opens its detail screen. A section's button starts
 * CashCollectionActivity for a result, passing the checked item ids. An Ok result for that same
 * request reloads the items, which also clears every check and sets the selected total back to
 * zero.
 */
using ACC;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using CUS;
using ZenviRo.Droid.Activities;
using ZenviRo.Droid.Library;
using System.Collections.Generic;
using System.Linq;
using Android.Support.V7.Widget;
using Android.Support.V4.Widget;
using Android.Support.V4.App;
using Android.Support.V7.Widget.Helper;
using ItemTouchHelper = Android.Support.V7.Widget.Helper.ItemTouchHelper;



namespace ZenviRo.Droid.UI.CashCollection
{
    [Activity(Label = "@string/CashCollectionSingleContractActivity_Title", WindowSoftInputMode = SoftInput.StateHidden | SoftInput.AdjustPan,
              ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class CashCollectionSingleContractActivity : BaseActivity
    {
        #region Properties

        /// <summary>
        /// Intent extra key under which a caller passes the customer id as a long; an absent extra
        /// or a value of 0 is treated as no customer.
        /// </summary>
        public const string IdCustomerLongKey = "IdCustomerLongKey";
        private Customer Customer { get; set; }

        /// <summary>
        /// Request code of the most recent CashCollectionActivity launch; OnActivityResult compares
        /// against it so that only that launch's result causes a reload.
        /// </summary>
        public int LastCashCollectionActivityRequestCode { get; set; }

        private CashCollectionSingleContractAdapter SingleContractAdapter { get; set; }

        private TextView txvDebit { get; set; }

        private TextView txvTotalDebit { get; set; }

        private RecyclerView rcvOpenItem { get; set; }

        #endregion

        #region Inherits from BaseActivity

        protected override void OnCreate(Bundle savedInstanceState) {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.CashCollectionSingleContractActivity);

            // GetLongExtra returns its default 0 when the extra is missing, so 0 becomes null; an
            // extra of 42 gives 42.
            long? idCustomer = Intent.GetLongExtra(IdCustomerLongKey, 0) == 0 ? null : (long?)Intent.GetLongExtra(IdCustomerLongKey, 0);
            Customer = Customer.GetInstance(idCustomer);

            // Order matters: the views must be found first, because Startup and LoadOpenItems
            // write into txvDebit, txvTotalDebit and rcvOpenItem.
            SetControlsAndEvents();
            Startup();
        }

        #region ActionBar

        public override int? ToolbarTitleTextAppearanceResourceId => Resource.Style.TextAppearance_MainToolbar_Title;
        public override int? ToolbarSubTitleTextAppearanceResourceId => Resource.Style.TextAppearance_MainToolbar_Subtitle;
        public override int? ToolbarIconResourceId => Resource.Drawable.arrow_left;
        public override int? ToolbarBackgroundColorResourceId => Resource.Color.style_gray;

        public override bool OnOptionsItemSelected(IMenuItem item) {
            switch (item.ItemId) {
                case (global::Android.Resource.Id.Home):
                    OnBackPressed();
                    return true;
            }
            return false;
        }

        public override void OnBackPressed() {
            this.HideKeyboard();
            base.OnBackPressed();
        }

        #endregion ActionBar

        #endregion

        #region Private

        private void StartCashCollectionOpenItemDetailActivity(long? idOpenItem) {
            Intent intent = new Intent(this, typeof(CashCollectionOpenItemDetailActivity));
            // A null id is sent as 0.
            intent.PutExtra(CashCollectionOpenItemDetailActivity.IdOpenItemLongKey, idOpenItem.GetValueOrDefault());
            StartActivity(intent);
        }

        private void SetControlsAndEvents()
        {
            txvDebit = FindViewById<TextView>(Resource.Id.txvDebit);
            txvTotalDebit = FindViewById<TextView>(Resource.Id.txvTotalDebit);
            rcvOpenItem = FindViewById<RecyclerView>(Resource.Id.rcvOpenItem);
        }

        private void Startup()
        {
            SetSubtitle(Customer.DsCustomerTitleWithSignboardAndAddress);

            SingleContractAdapter = new CashCollectionSingleContractAdapter(Customer.IdCustomer);
            // Adapter events are routed back here: long press opens the detail screen, the section
            // button starts collection for that contract group, and check changes update the
            // selected total.
            SingleContractAdapter.OpenItemLongClicked += (s, e) => StartCashCollectionOpenItemDetailActivity(e.IdOpenItem);
            SingleContractAdapter.CashOrderDocumentClicked += (s, e) => StartCashCollectionActivity(e);
            SingleContractAdapter.OpenItemChecked += (s, e) => SetTotalDebts(e);

            rcvOpenItem.SetLayoutManager(new LinearLayoutManager(this));
            rcvOpenItem.SetAdapter(SingleContractAdapter);

            LoadOpenItems();
        }

        private void LoadOpenItems()
        {
            List<OpenItem> openItems = OpenItem.RetrieveAllConractsOpenItemsForGivenCustomer(Customer.IdCustomer, true);
            // The debit shown here covers every loaded item, whether checked or not.
            txvDebit.Text = $"{OpenItem.GetTotalDebit(openItems)} {Global.CurrencySymbol}";

            SingleContractAdapter.ReloadData(openItems);
            // Nothing is checked after a reload, so the selected total starts again at zero.
            SetTotalDebts(0m);
        }

        private void SetTotalDebts(decimal? e) {
            // A null total prints as empty text followed by the currency symbol.
            txvTotalDebit.Text = $"{e.ToString()} {Global.CurrencySymbol}";
        }

        private void StartCashCollectionActivity(OpenItemContractGroup openItemContractGroup)
        {
            // A fresh code is taken on each launch, so a result from an earlier launch no longer
            // matches.
            LastCashCollectionActivityRequestCode = GlobalEvents.GetNextRequestCode();
            Intent intent = new Intent(this, typeof(CashCollectionActivity));

            intent.PutExtra(CashCollectionActivity.IdCustomerKey, Customer.IdCustomer);
            intent.PutExtra(CashCollectionActivity.IdContractKey, openItemContractGroup.IdContract);
            // Only the checked items of this contract group are sent, and a null id becomes 0;
            // with nothing checked an empty array is passed.
            intent.PutExtra(CashCollectionActivity.IdOpenItemLongArrayKey, openItemContractGroup.OpenItems.Where(oi => oi.IsChecked).Select(oi => oi.OpenItem.IdOpenItem.GetValueOrDefault()).ToArray()); // <- ToArray

            StartActivityForResult(intent, LastCashCollectionActivityRequestCode);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data) {
            base.OnActivityResult(requestCode, resultCode, data);

            // Results for other request codes, and cancelled results, leave the list unchanged.
            if ((LastCashCollectionActivityRequestCode == requestCode) && (resultCode == Result.Ok)) {
                LoadOpenItems();
            }
        }

        #endregion
    }
}
