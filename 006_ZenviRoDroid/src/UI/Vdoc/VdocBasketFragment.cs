/*
 * Shows an order's basket as a list of order lines with totals with and without VAT, a case count
 * and a SKU count, and reports user actions to the host through events. The host builds it with a
 * customer and an optional visit id, and calls SetOrder once the view exists, because SetOrder
 * uses the adapter created in OnCreateView. A tap on a line opens a shared product entry dialog
 * and a long press asks to remove the line, both only while the SKU flag is set. Both outcomes
 * reach the host as ProductChanged, and the order is not edited here. The save button only raises
 * SaveRequested.
 */
using System;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Fragments;
using ZenviRo.Droid.UI.Order;

namespace ZenviRo.Droid.UI.Vdoc {
    public class VdocBasketFragment : V4FragmentBase {
        public event EventHandler FragmentReady;
        protected virtual void OnFragmentReady() {
            FragmentReady?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Raised at the end of every RefreshFragment, after the totals and list are redrawn.
        /// </summary>
        public event EventHandler FragmentContentChanged;
        protected virtual void OnFragmentContentChanged() {
            FragmentContentChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler<ProductChangedEventArgs> ProductChanged;
        /// <summary>
        /// Wraps the values into event args; every caller in this class passes null for the
        /// customer balance.
        /// </summary>
        void OnProductChanged(OrderProductEntryItem productEntryItem, ORD.OrderDetail relatedOrderDetail, STO.CustomerBalanceDetail relatedCustomerBalance) {
            OnProductChanged(new ProductChangedEventArgs { ProductEntryItem = productEntryItem, RelatedOrderDetail = relatedOrderDetail, RelatedCustomerBalanceDetail = relatedCustomerBalance });
        }
        protected virtual void OnProductChanged(ProductChangedEventArgs productChangedEventArgs) {
            ProductChanged?.Invoke(this, productChangedEventArgs);
        }

        public event EventHandler SaveRequested;
        protected virtual void OnSaveRequested() {
            SaveRequested?.Invoke(this, EventArgs.Empty);
        }

        private TextView txvGrossAmountWithVat { get; set; }
        private TextView txvDiscountAmountWithVat { get; set; }
        private TextView txvNetAmountWithVat { get; set; }
        private TextView txvGrossAmountWithoutVat { get; set; }
        private TextView txvDiscountAmountWithoutVat { get; set; }
        private TextView txvNetAmountWithoutVat { get; set; }
        private TextView txvCasesInOrder { get; set; }
        private TextView txvSkuInOrder { get; set; }
        private RecyclerView rcvProduct { get; set; }
        private Button btnSaveTransaction { get; set; }

        private bool FlRequiresSku { get; set; }
        private ORD.Order Order { get; set; }
        private CUS.Customer Customer { get; set; }
        private long? IdVisit { get; set; }
        /// <summary>
        /// Holds the line the dialog was opened for, because the confirm handler receives only the
        /// edited entry item. Opening the dialog on another line overwrites it.
        /// </summary>
        ORD.OrderDetail LastClickedOrderDetail { get; set; }

        OrderProductEntryDialog productEntryDialog;
        /// <summary>
        /// Creates the dialog on first use and then reuses it, so DialogConfirmed is subscribed
        /// once rather than once per click.
        /// </summary>
        OrderProductEntryDialog ProductEntryDialog {
            get {
                if (productEntryDialog == null) {
                    productEntryDialog = new OrderProductEntryDialog();
                    productEntryDialog.ShowsDialog = true;
                    productEntryDialog.DialogMode = OrderProductEntryDialogMode.OrderTaking;
                    productEntryDialog.DialogConfirmed += ProductEntryDialog_DialogConfirmed;
                }

                return productEntryDialog;
            }
        }

        OrderBasketListAdapter BasketAdapter { get; set; }

        public VdocBasketFragment(CUS.Customer customer, long? idVisit) {
            this.Customer = customer;
            IdVisit = idVisit;
        }

        /// <summary>
        /// Controls must be found before StartUp hands the adapter to the RecyclerView.
        /// FragmentReady fires only after both steps, so a host reacting to it can call SetOrder.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) {
            var view = inflater.Inflate(Resource.Layout.VdocBasketFragment, container, false);
            SetControlsAndEvents(view);
            StartUp();
            OnFragmentReady();
            return view;
        }

        public override void OnCreate(Bundle savedInstanceState) {
            base.OnCreate(savedInstanceState);
            HasOptionsMenu = false;
        }

        /// <summary>
        /// Until this is called the flag is false, and taps and long presses on lines are ignored.
        /// </summary>
        public void SetFlRequiresSku(bool flRequiresSku) {
            this.FlRequiresSku = flRequiresSku;
        }

        void SetControlsAndEvents(View view) {
            txvGrossAmountWithVat = view.FindViewById<TextView>(Resource.Id.txvGrossAmountWithVat);
            txvDiscountAmountWithVat = view.FindViewById<TextView>(Resource.Id.txvDiscountAmountWithVat);
            txvNetAmountWithVat = view.FindViewById<TextView>(Resource.Id.txvNetAmountWithVat);
            txvGrossAmountWithoutVat = view.FindViewById<TextView>(Resource.Id.txvGrossAmountWithoutVat);
            txvDiscountAmountWithoutVat = view.FindViewById<TextView>(Resource.Id.txvDiscountAmountWithoutVat);
            txvNetAmountWithoutVat = view.FindViewById<TextView>(Resource.Id.txvNetAmountWithoutVat);
            txvCasesInOrder = view.FindViewById<TextView>(Resource.Id.txvCasesInOrder);
            txvSkuInOrder = view.FindViewById<TextView>(Resource.Id.txvSkuInOrder);
            rcvProduct = view.FindViewById<RecyclerView>(Resource.Id.rcvProduct);
            btnSaveTransaction = view.FindViewById<Button>(Resource.Id.btnSaveTransaction);

            btnSaveTransaction.Click += (a, c) => OnSaveRequested();
        }

        void StartUp() {
            BasketAdapter = new OrderBasketListAdapter();
            BasketAdapter.ItemClick += BasketAdapter_ItemClick;
            BasketAdapter.ItemLongClick += BasketAdapter_ItemLongClick;
            rcvProduct.SetLayoutManager(new LinearLayoutManager(Activity));
            rcvProduct.SetAdapter(BasketAdapter);
        }

        /// <summary>
        /// BasketAdapter is null until OnCreateView has run StartUp, so this must come after the
        /// view is created.
        /// </summary>
        public void SetOrder(ORD.Order order) {
            this.Order = order;
            BasketAdapter.Order = order;
            RefreshFragment();
        }

        /// <summary>
        /// Re-reads every figure from Order, so it expects SetOrder to have been called first.
        /// </summary>
        public void RefreshFragment() {
            txvGrossAmountWithVat.Text = Order.DsAmountGrossWithVat;
            txvDiscountAmountWithVat.Text = Order.DsDiscountTotalWithVat;
            txvNetAmountWithVat.Text = Order.DsTotalAmount;

            txvGrossAmountWithoutVat.Text = Order.DsAmountGross;
            txvDiscountAmountWithoutVat.Text = Order.DsDiscountTotal;
            txvNetAmountWithoutVat.Text = Order.DsNetAmount;

            // A null count is shown as 0. The "N2" format gives two decimals with group
            // separators, so 1234.5 shows as "1,234.50" under an English culture.
            txvCasesInOrder.Text = Order.MtCasesAmount().GetValueOrDefault().ToString("N2");
            txvSkuInOrder.Text = Order.MtSkuAmount().GetValueOrDefault().ToString();
            // The list is redrawn before the host is told the content changed.
            BasketAdapter.NotifyDataSetChanged();
            OnFragmentContentChanged();
        }

        /// <summary>
        /// Prefills the shared dialog with the line's product, unit and quantity, plus the customer
        /// and the order's contract, then shows it.
        /// </summary>
        void ShowProductEntry(ORD.OrderDetail orderDetail) {
            LastClickedOrderDetail = orderDetail;
            ProductEntryDialog.FocusMode = OrderProductEntryFocusMode.OrderTaking;
            ProductEntryDialog.EntryItem.Product = orderDetail.ProductCache;
            ProductEntryDialog.EntryItem.IdUnitOrderTaking = orderDetail?.IdUnit;
            ProductEntryDialog.EntryItem.MtQuantityOrderTaking = orderDetail?.MtQuantity;
            ProductEntryDialog.EntryItem.Customer = this.Customer;
            ProductEntryDialog.EntryItem.Contract = Order.Contract;
            // Direct customers use the product's own piece divisor; other customers use the
            // product's divisor for their dealer.
            ProductEntryDialog.MtPieceDivisor = Customer.IsDirectCustomer ? orderDetail.ProductCache.MtDivisibleOnProduct : orderDetail.ProductCache.MtDivisibleOnDealerCode(Customer.IdDealer);
            ProductEntryDialog.Show(Activity.SupportFragmentManager, "ProductEntryDialog");
        }

        /// <summary>
        /// A removal is sent as a product change with quantity zero for the line's product, and
        /// only if the user confirms. The host gets the zero quantity together with the order
        /// detail it applies to.
        /// </summary>
        void DeleteOrderDetail(ORD.OrderDetail orderDetail) {
            var confirmMessage = string.Format(Resources.GetString(Resource.String.confirmMessage_RemoveProduct), orderDetail.Product.DsProductLong);
            var productEntryItem = new OrderProductEntryItem() { Product = orderDetail.ProductCache, MtQuantityOrderTaking = default(decimal) };
            ControlUtils.ConfirmShow(Activity, confirmMessage, () => OnProductChanged(productEntryItem, orderDetail, null));
        }

        /// <summary>
        /// Pairs the edited item with the remembered line so the host knows which order detail the
        /// change targets.
        /// </summary>
        void ProductEntryDialog_DialogConfirmed(object sender, OrderProductEntryItem e) {
            OnProductChanged(e, LastClickedOrderDetail, null);
        }

        /// <summary>
        /// Taps open the entry dialog only when FlRequiresSku is true.
        /// </summary>
        void BasketAdapter_ItemClick(object sender, ORD.OrderDetail e) {
            if (FlRequiresSku)
                ShowProductEntry(e);
        }

        /// <summary>
        /// Long presses lead to the removal prompt only when FlRequiresSku is true.
        /// </summary>
        void BasketAdapter_ItemLongClick(object sender, ORD.OrderDetail e) {
            if (FlRequiresSku)
                DeleteOrderDetail(e);
        }
    }
}
