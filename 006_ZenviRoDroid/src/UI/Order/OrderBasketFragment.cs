/*
 * Shows an order's basket: its order lines in a list, gross, discount and net totals with and
 * without VAT, case and SKU counts, and a cancel menu item. OnCreateView builds the views and the
 * list adapter, then raises FragmentReady. SetOrder must be called before RefreshFragment can run,
 * since RefreshFragment reads Order without null checks. Tapping a non-promo line opens a shared
 * product-entry dialog filled from that line, and a long press asks to confirm a delete. Both
 * paths end in ProductChanged; the fragment never edits the order itself, and save, postpone and
 * cancel are only raised as events.
 */
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Fragments;
using ZenviRo.Droid.Library;
using System;
using System.Collections.Generic;
using System.Text;
using ZenviRo.Droid.Library.Transfer;
using CompoundSearch = ZenviRo.Droid.Views.ProductFilterView.CategoryBrandSizeId;

namespace ZenviRo.Droid.UI.Order
{
    public class OrderBasketFragment : V4FragmentBase
    {
        public event EventHandler FragmentReady;
        protected virtual void OnFragmentReady()
        => this.FragmentReady?.Invoke(this, EventArgs.Empty);

        public event EventHandler SaveRequested;
        protected virtual void OnSaveRequested()
        => this.SaveRequested?.Invoke(this, EventArgs.Empty);

        public event EventHandler PostponeRequested;
        protected virtual void OnPostponeRequested()
        => this.PostponeRequested?.Invoke(this, EventArgs.Empty);

        public event EventHandler CancelRequested;
        protected virtual void OnCancelRequested()
        => this.CancelRequested?.Invoke(this, EventArgs.Empty);

        public event EventHandler FragmentContentChanged;
        protected virtual void OnFragmentContentChanged()
        => this.FragmentContentChanged?.Invoke(this, EventArgs.Empty);

        public event EventHandler<ProductChangedEventArgs> ProductChanged;
        /// <summary>
        /// Packs the three values into ProductChangedEventArgs. Both callers in this class pass
        /// null for the balance detail, because the basket works only with order lines.
        /// </summary>
        private void OnProductChanged(OrderProductEntryItem productEntryItem, ORD.OrderDetail relatedOrderDetail, STO.CustomerBalanceDetail relatedCustomerBalance)
        => this.OnProductChanged(new ProductChangedEventArgs()
        {
            ProductEntryItem = productEntryItem,
            RelatedOrderDetail = relatedOrderDetail,
            RelatedCustomerBalanceDetail = relatedCustomerBalance
        });

        protected virtual void OnProductChanged(ProductChangedEventArgs productChangedEventArgs)
        => this.ProductChanged?.Invoke(this, productChangedEventArgs);

        private IMenuItem mnuCancelOrder { get; set; }
        private TextView txvGrossAmountWithVat { get; set; }
        private TextView txvDiscountAmountWithVat { get; set; }
        private TextView txvNetAmountWithVat { get; set; }
        private TextView txvGrossAmountWithoutVat { get; set; }
        private TextView txvDiscountAmountWithoutVat { get; set; }
        private TextView txvNetAmountWithoutVat { get; set; }
        private TextView txvCasesInOrder { get; set; }
        private TextView txvSkuInOrder { get; set; }
        private RecyclerView rcvProduct { get; set; }
        private Button btnSaveOrder { get; set; }
        private Button btnPostponeOrder { get; set; }
        private OrderBasketListAdapter BasketAdapter { get; set; }
        private ORD.Order Order { get; set; }
        private CUS.Customer Customer { get; set; }
        private long? IdVisit { get; set; }
        /// <summary>
        /// Set on each tap so the confirm handler can send the edited line along, since the dialog
        /// returns only the entry item.
        /// </summary>
        private ORD.OrderDetail LastClickedOrderDetail { get; set; }

        private OrderProductEntryDialog productEntryDialog;
        /// <summary>
        /// Builds the dialog on first use and reuses it after that, so DialogConfirmed is
        /// subscribed only once. Its mode is fixed to OrderTaking here.
        /// </summary>
        private OrderProductEntryDialog ProductEntryDialog
        {
            get
            {
                if (this.productEntryDialog == null)
                {
                    this.productEntryDialog = new OrderProductEntryDialog();
                    this.productEntryDialog.ShowsDialog = true;
                    this.productEntryDialog.DialogMode = OrderProductEntryDialogMode.OrderTaking;
                    this.productEntryDialog.DialogConfirmed += this.ProductEntryDialog_DialogConfirmed;
                }
                return this.productEntryDialog;
            }
        }

        // Constructors
        public OrderBasketFragment(CUS.Customer customer, long? idVisit)
        {
            this.Customer = customer;
            this.IdVisit = idVisit;
        }

        // OnCreateOptionsMenu
        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            // Inflates with the activity's menu inflater rather than the one passed in.
            this.Activity.MenuInflater.Inflate(Resource.Menu.order_editor_menu, menu);
            this.mnuCancelOrder = menu.FindItem(Resource.Id.mnuCancelOrder);
            // The menu can be created before or after SetOrder, so the cancel item's visibility is
            // worked out again here as well as in RefreshFragment.
            this.RefreshMenu();
            base.OnCreateOptionsMenu(menu, inflater);
        }

        // OnOptionsItemSelected
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Only the cancel item is handled here, and the base method is still called for every
            // item.
            if (item.ItemId == Resource.Id.mnuCancelOrder)
            {
                this.OnCancelRequested();
            }
            return base.OnOptionsItemSelected(item);
        }

        // OnCreateView
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View fragment = inflater.Inflate(Resource.Layout.order_basket_fragment, container, false);
            this.SetControlsAndEvents(fragment);
            // Must run after SetControlsAndEvents, because StartUp binds the adapter to
            // rcvProduct.
            this.StartUp();
            // Raised once the adapter exists, so a handler can call SetOrder right away.
            this.OnFragmentReady();
            return fragment;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Without this, Android would not call OnCreateOptionsMenu for this fragment.
            base.HasOptionsMenu = true;
        }

        private void ProductEntryDialog_DialogConfirmed(object sender, OrderProductEntryItem e)
        {
            // Pairs the confirmed entry with the line that opened the dialog.
            OnProductChanged(e, this.LastClickedOrderDetail, null);
        }

        private void BasketAdapter_ItemClick(object sender, ORD.OrderDetail e)
        {
            // Promo lines cannot be edited or deleted from here; the user gets a notification
            // instead.
            if (e.OrderDetailType == ORD.OrderDetailTypes.Promo)
            {
                ControlUtils.NotificationShow(Activity, Resource.String.strNotifyYouCanChangeMainPromoNotTheBonus, Resource.Mipmap.ic_launcher);
            }
            else ShowProductEntry(e);
        }
        
        private void BasketAdapter_ItemLongClick(object sender, ORD.OrderDetail e)
        {
            if (e.OrderDetailType == ORD.OrderDetailTypes.Promo)
            {
                ControlUtils.NotificationShow(Activity, Resource.String.strNotifyYouCanChangeMainPromoNotTheBonus, Resource.Mipmap.ic_launcher);
            }
            else DeleteOrderDetail(e);
        }

        // SetControlsAndEvents
        private void SetControlsAndEvents(View view)
        {
            this.txvGrossAmountWithVat = view.FindViewById<TextView>(Resource.Id.txvGrossAmountWithVat);
            this.txvDiscountAmountWithVat = view.FindViewById<TextView>(Resource.Id.txvDiscountAmountWithVat);
            this.txvNetAmountWithVat = view.FindViewById<TextView>(Resource.Id.txvNetAmountWithVat);
            this.txvGrossAmountWithoutVat = view.FindViewById<TextView>(Resource.Id.txvGrossAmountWithoutVat);
            this.txvDiscountAmountWithoutVat = view.FindViewById<TextView>(Resource.Id.txvDiscountAmountWithoutVat);
            this.txvNetAmountWithoutVat = view.FindViewById<TextView>(Resource.Id.txvNetAmountWithoutVat);
            this.txvCasesInOrder = view.FindViewById<TextView>(Resource.Id.txvCasesInOrder);
            this.txvSkuInOrder = view.FindViewById<TextView>(Resource.Id.txvSkuInOrder);
            this.rcvProduct = view.FindViewById<RecyclerView>(Resource.Id.rcvProduct);
            this.btnSaveOrder = view.FindViewById<Button>(Resource.Id.btnSaveOrder);
            this.btnSaveOrder.Click += (s, e) => OnSaveRequested();

            this.btnPostponeOrder = view.FindViewById<Button>(Resource.Id.btnPostponeOrder);
            this.btnPostponeOrder.Click += (s, e) => OnPostponeRequested();
        }

        // StartUp
        private void StartUp()
        {
            this.BasketAdapter = new OrderBasketListAdapter();
            // The tap is routed through a SingleEventTrigger wrapper, while the long press is
            // attached directly.
            this.BasketAdapter.ItemClick += new SingleEventTrigger<ORD.OrderDetail>(this.BasketAdapter_ItemClick).Trigger;
            this.BasketAdapter.ItemLongClick += this.BasketAdapter_ItemLongClick;


            this.rcvProduct.SetLayoutManager(new LinearLayoutManager(this.Activity));
            this.rcvProduct.SetAdapter(this.BasketAdapter);
        }

        public void SetOrder(ORD.Order order)
        {
            this.Order = order;
            this.BasketAdapter.Order = order;
            RefreshFragment();
        }

        /// <summary>
        /// Requires Order to be set. Cases are formatted with "N2", so 3.5 shows as "3.50" and a
        /// null amount shows as "0.00". A null SKU count shows as "0".
        /// </summary>
        public void RefreshFragment()
        {
            this.RefreshMenu();

            this.txvGrossAmountWithVat.Text = this.Order.DsAmountGrossWithVat;
            this.txvDiscountAmountWithVat.Text = this.Order.DsDiscountTotalWithVat;
            this.txvNetAmountWithVat.Text = this.Order.DsTotalAmount;
            this.txvGrossAmountWithoutVat.Text = this.Order.DsAmountGross;
            this.txvDiscountAmountWithoutVat.Text = this.Order.DsDiscountTotal;
            this.txvNetAmountWithoutVat.Text = this.Order.DsNetAmount;
            this.txvCasesInOrder.Text = this.Order.MtCasesAmount().GetValueOrDefault().ToString("N2");
            this.txvSkuInOrder.Text = this.Order.MtSkuAmount().GetValueOrDefault().ToString();

            // Rebinds the whole list rather than single rows.
            this.BasketAdapter.NotifyDataSetChanged();

            this.OnFragmentContentChanged();
        }

        private void RefreshMenu()
        {
            if (this.mnuCancelOrder != null)
            {
                // The cancel item is visible only when Order is non-null and has an IdOrder. A
                // null Order hides it.
                this.mnuCancelOrder.SetVisible(this.Order?.IdOrder != null);
            }
        }

        /// <summary>
        /// Fills the shared dialog from the tapped line: its product, unit, quantity, the customer
        /// and the order's contract.
        /// </summary>
        private void ShowProductEntry(ORD.OrderDetail orderDetail)
        {
            this.LastClickedOrderDetail = orderDetail;
            this.ProductEntryDialog.FocusMode = OrderProductEntryFocusMode.OrderTaking;
            this.ProductEntryDialog.EntryItem.Product = orderDetail.ProductCache;
            this.ProductEntryDialog.EntryItem.IdUnitOrderTaking = orderDetail?.IdUnit;
            this.ProductEntryDialog.EntryItem.MtQuantityOrderTaking = orderDetail?.MtQuantity;
            this.ProductEntryDialog.EntryItem.Customer = this.Customer;
            this.ProductEntryDialog.EntryItem.Contract = this.Order.Contract;
            // A direct customer uses the product-level divisor. Any other customer uses the
            // divisor for the customer's dealer.
            this.ProductEntryDialog.MtPieceDivisor = Customer.IsDirectCustomer 
                ? orderDetail.ProductCache.MtDivisibleOnProduct 
                : orderDetail.ProductCache.MtDivisibleOnDealerCode(Customer.IdDealer);
            this.ProductEntryDialog.Show(this.Activity.SupportFragmentManager, "ProductEntryDialog");
        }

        private void DeleteOrderDetail(ORD.OrderDetail orderDetail)
        {
            // The message names the product through orderDetail.Product, while the entry item uses
            // ProductCache.
            string message = string.Format(this.Resources.GetString(Resource.String.strConfirmDelete1), orderDetail.Product.DsProductLong);
            // A quantity of zero is how a delete is expressed to ProductChanged handlers.
            OrderProductEntryItem productEntryItem = new OrderProductEntryItem()
            {
                Product = orderDetail.ProductCache,
                MtQuantityOrderTaking = 0
            };

            // The event fires only if the user confirms. Declining does nothing.
            ControlUtils.ConfirmShow(this.Activity, message, () =>
            {
                this.OnProductChanged(productEntryItem, orderDetail, null);
            });

        }
    }



    /// <summary>
    /// Event data shared by the basket and product fragments. RelatedOrderDetail and
    /// RelatedCustomerBalanceDetail may be null when no line or balance entry exists.
    /// </summary>
    public class ProductChangedEventArgs : EventArgs
    {
        public OrderProductEntryItem ProductEntryItem { get; set; }
        public ORD.OrderDetail RelatedOrderDetail { get; set; }
        public STO.CustomerBalanceDetail RelatedCustomerBalanceDetail { get; set; }
    }
}
