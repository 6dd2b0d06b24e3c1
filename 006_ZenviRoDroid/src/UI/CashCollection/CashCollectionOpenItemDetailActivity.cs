/*
 * Shows the details of one open item, whose id arrives as a long intent extra. OnCreate sets the
 * layout, loads the item through OpenItem.GetInstance, finds the views and then fills them in
 * Startup. The subtitle shows the item's id, txvDebit shows its unclosed amount, and the detail
 * rows come from CashCollectionOpenItemDetailAdapter.
 */
using Android.App;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;

using ZenviRo.Droid.Activities;
using ZenviRo.Droid.UI.Adapters;
using ZenviRo.Droid.Library;


namespace ZenviRo.Droid.UI.CashCollection
{
    [Activity(WindowSoftInputMode = SoftInput.StateHidden | SoftInput.AdjustPan,
        ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize,
        Label = "@string/CashCollectionOpenItemDetailActivity_Title")]
    public class CashCollectionOpenItemDetailActivity : BaseActivity
    {
        /// <summary>
        /// Intent extra name under which the open item id is read as a long.
        /// </summary>
        public const string IdOpenItemLongKey = "IdOpenItemLongKey";

        #region Properties

        private ACC.OpenItem OpenItem { get; set; }
        #endregion

        #region Controls

        private TextView txvDebit { get; set; }
        private RecyclerView rcvOpenItemDetail { get; set; }

        #endregion

        #region Adapters

        private CashCollectionOpenItemDetailAdapter OpenItemDetailAdapter { get; set; }

        #endregion

        #region OnCreate

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_cash_collection_open_item_detail);

            // A missing extra yields the default 0, which is mapped to null, so a missing extra
            // and an explicit 0 are handled the same way.
            long? idOpenItem = Intent.GetLongExtra(IdOpenItemLongKey, 0);
            idOpenItem = idOpenItem == 0 ? null : idOpenItem;
            OpenItem = ACC.OpenItem.GetInstance(idOpenItem);

            // The views must be found before Startup writes into them.
            SetControlsAndEvents();
            Startup();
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
                // Home goes through OnBackPressed, so the keyboard is hidden before the activity
                // closes.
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

        private void SetControlsAndEvents()
        {
            txvDebit = FindViewById<TextView>(Resource.Id.activity_cash_collection_open_item_detail_txvDebit);
            rcvOpenItemDetail = FindViewById<RecyclerView>(Resource.Id.activity_cash_collection_open_item_detail_rcvOpenItemDetail);
        }

        #endregion

        #region Startup

        private void Startup()
        {
            // An id of 42 gives the subtitle "ID: 42"; a null id leaves only "ID: ".
            SetSubtitle($"ID: {OpenItem.IdOpenItem}");

            OpenItemDetailAdapter = new CashCollectionOpenItemDetailAdapter(OpenItem);

            rcvOpenItemDetail.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));
            rcvOpenItemDetail.SetAdapter(OpenItemDetailAdapter);

            // Unlike the list rows, which use N2, the amount here is printed with default decimal
            // formatting, followed by the currency symbol.
            txvDebit.Text = $"{OpenItem.MtUnclosedAmount} {Global.CurrencySymbol}";
        }

        #endregion
    }
}
