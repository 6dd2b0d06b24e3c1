/*
 * Shows a customer's products in a list that can be searched, sorted and narrowed by category,
 * brand and size, and opens an entry dialog for a product when SKU entry is enabled. OnCreateView
 * inflates the layout, wires the filter view, creates the list adapter and then raises
 * FragmentReady; SetOrderAndCustomerBalance writes to that adapter and filter view, so it must
 * come after view creation. It loads products through a chain of coverage and customer-type
 * filters that also records why the list ended up empty. Filter, search and sort changes are
 * stored as adapter properties and mostly followed by a refresh, while confirmed dialog entries
 * raise ProductChanged, which also refreshes that product's row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Views;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Fragments;
using static ZenviRo.Droid.Library.Global;
using ZenviRo.Droid.UI.Order;
using ZenviRo.Droid.Views;
using ZenviRo.Droid.Library;

namespace ZenviRo.Droid.UI.Vdoc
{
    public class VdocProductsFragment : V4FragmentBase
    {
        /// <summary>
        /// Customer must not be null: the coverage filters and the entry dialog both read its type
        /// and dealer.
        /// </summary>
        public VdocProductsFragment(CUS.Customer customer, long? idVisit)
        {
            Customer = customer;
            IdVisit = idVisit;
        }

        public override View OnCreateView(
            LayoutInflater inflater,
            ViewGroup container,
            Bundle savedInstanceState)
        {
            View rootView = inflater.Inflate(Resource.Layout.OrderProductsFragmentLayout, container, false);

            // Controls must be found before StartUp, which attaches the adapter to rcvProduct and
            // registers a handler on pfvCategories.
            SetControlsAndEvents(rootView);
            StartUp();

            // Raised only after the adapter exists, so listeners can call
            // SetOrderAndCustomerBalance from this event.
            OnFragmentReady();

            return rootView;
        }



        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // Needed for OnCreateOptionsMenu and OnOptionsItemSelected to be called for this
            // fragment.
            HasOptionsMenu = true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.mnuItmProductSortBy:
                    ShowSortDialog();
                    break;
            }

            return base.OnOptionsItemSelected(item);
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            Activity.MenuInflater.Inflate(Resource.Menu.ProductMenu, menu);

            var mnuItmProductSearch = menu.FindItem(Resource.Id.mnuItmProductSearch);
            // The SearchView comes from the newly inflated menu item, so the handlers attach to
            // the view that is currently shown.
            mnuSvProductSearch = MenuItemCompat.GetActionView(mnuItmProductSearch) as SearchView;
            mnuSvProductSearch.QueryTextChange += MnuSvProductSearch_QueryTextChange;
            // Submitting only clears focus, and Handled marks the submit as consumed; the list is
            // filtered through QueryTextChange alone.
            mnuSvProductSearch.QueryTextSubmit += (s, e) =>
            {
                mnuSvProductSearch.ClearFocus();
                e.Handled = true;
            };

            base.OnCreateOptionsMenu(menu, inflater);
        }

        /// <summary>
        /// Until this is set to true, clicks on list items are ignored.
        /// </summary>
        public void SetFlRequiresSku(bool flRequiresSku)
        {
            FlRequiresSku = flRequiresSku;
        }

        public void SetTransaction(VDO.Transaction transaction)
        {
            Transaction = transaction;
        }

        /// <summary>
        /// Requires StartUp to have run, since it writes to ProductAdapter and pfvCategories, and
        /// requires a non-null order because CustomerDelivery is read from it.
        /// </summary>
        public void SetOrderAndCustomerBalance(ORD.Order order, STO.CustomerBalance customerBalance)
        {
            Order = order;
            CustomerBalance = customerBalance;

            // The product list comes from the product cache and the customer, not from the order
            // or balance passed in.
            var productFilterResult = GetMainProductCoverage();

            ProductAdapter.Order = order;
            ProductAdapter.CustomerDelivery = order.CustomerDelivery;
            ProductAdapter.CustomerBalance = customerBalance;
            ProductAdapter.AllProducts.ReplaceAllExistingItems(productFilterResult.Products);

            ProductAdapter.EmptyReason = productFilterResult.EmptyReason;
            ProductAdapter.ShowCountedBox = false;

            // The filter choices are computed from the same filtered products that fill the list.
            pfvCategories.SetDistinctProductCategories(ProductFilterView.CategoryBrandSizeId.FromProducts(productFilterResult.Products));
            ProductAdapter.RefreshProducts();
        }

        /// <summary>
        /// Applies the filters in sequence and keeps in emptyReason the message for the first step
        /// after which no product remains.
        /// </summary>
        private ORD.ProductFilterResult GetMainProductCoverage()
        {
            string emptyReason = string.Empty;
            var products = new List<PRD.ProductCache>();

            // The lambda captures the products variable itself, so each call sees the list as
            // reassigned by the latest filter, and a reason once set is never replaced. Example:
            // the cache holds 40 products but none has main coverage, so the first call does
            // nothing, the second records the no-coverage message and the later type filters keep
            // it.
            Action<string> LogEmptyReason = (reason) =>
            {
                if (string.IsNullOrWhiteSpace(emptyReason) && !products.Any())
                    emptyReason = reason;
            };

            products.AddRange(PRD.ProductCache.RetrieveAll());
            LogEmptyReason(GetString(Resource.String.EmptyReasonForNoProductAtAll));

            products = products.Where(p => p.RetrieveMainProductCoverage().Any()).ToList();
            LogEmptyReason(GetString(Resource.String.EmptyReasonForNoMainProductCoverage));

            // Direct customers need products enabled for direct customers and flagged as primary
            // GTIN; other customers need products enabled for indirect customers that have a code
            // for the customer's dealer.
            if (Customer.IsDirectCustomer)
            {
                products = products.Where(p => p.FlEnabledForDirect).ToList();
                LogEmptyReason(GetString(Resource.String.EmptyReasonAllProductsExistButNotForDirectCustomer));

                products = products.Where(p => p.FlPrimaryGtin).ToList();
                LogEmptyReason(GetString(Resource.String.EmptyReasonAllProductsExistForCustomerButNoPrimaryGtin));
            }
            else
            {
                products = products.Where(p => p.FlEnabledForIndirect).ToList();
                LogEmptyReason(GetString(Resource.String.EmptyReasonAllProductsExistButNotForIndirectCustomer));

                products = products.Where(p => p.IsHasDealerCode(Customer.IdDealer)).ToList();
                LogEmptyReason(GetString(Resource.String.EmptyReasonAllProductsExistForCustomerButNoDealerCode));
            }

            // EmptyReason stays empty when at least one product passes every filter.
            var productFilterResult = new ORD.ProductFilterResult()
            {
                Products = products,
                EmptyReason = emptyReason
            };

            return productFilterResult;
        }

        private STO.CustomerBalance CreateEmptyCustomerBalance()
        {
            return new STO.CustomerBalance()
            {
                IdRoute = Agent.IdRoute,
                IdDealer = Customer.IdDealer,
                IdCustomer = Customer.IdCustomer,
                DtCounting = DateTime.Today,
                IdVisit = IdVisit,
                VrFlSent = false
            };
        }

        private void SetControlsAndEvents(View view)
        {
            pfvCategories = view.FindViewById<ProductFilterView>(Resource.Id.pfvOrderProductFilter);
            rcvProduct = view.FindViewById<RecyclerView>(Resource.Id.rcvOrderCustomerBalanceProduct);

            pfvCategories.CategorySelected += PfvCategories_CategorySelected;
            pfvCategories.BrandSelected += PfvCategories_BrandSelected;
            pfvCategories.SizeSelected += PfvCategories_SizeSelected;
        }

        private void StartUp()
        {
            ProductAdapter = new OrderProductListAdapter();
            ProductAdapter.ItemClick += ProductAdapter_ItemClick;

            rcvProduct.SetLayoutManager(new LinearLayoutManager(Activity, LinearLayoutManager.Vertical, false));
            rcvProduct.SetAdapter(ProductAdapter);

            // Keeps the row in sync whenever this fragment raises ProductChanged for a confirmed
            // entry.
            ProductChanged += (s, e) => ProductAdapter.RefreshOneProduct(e.ProductEntryItem.Product);

            pfvCategories.RegisterOnlyExistingProductsCheckedChange(PfvCategories_OnlyExistingProductsCheckedChange);
        }

        public void RefreshAllProducts()
        {
            ProductAdapter.NotifyDataSetChanged();
        }

        public void RefreshOneProduct(PRD.ProductCache productCache)
        {
            ProductAdapter.RefreshOneProduct(productCache);
        }

        public event EventHandler FragmentReady;
        protected virtual void OnFragmentReady()
        {
            FragmentReady?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler<ProductChangedEventArgs> ProductChanged;
        private void OnProductChanged(OrderProductEntryItem productEntryItem, ORD.OrderDetail relatedOrderDetail = null, STO.CustomerBalanceDetail relatedCustomerBalance = null)
        {
            OnProductChanged(new ProductChangedEventArgs() { ProductEntryItem = productEntryItem, RelatedOrderDetail = relatedOrderDetail, RelatedCustomerBalanceDetail = relatedCustomerBalance });
        }
        protected virtual void OnProductChanged(ProductChangedEventArgs productChangedEventArgs)
        {
            ProductChanged?.Invoke(this, productChangedEventArgs);
        }

        private void ShowProductEntry(PRD.ProductCache e, OrderProductEntryDialogMode dialogMode, OrderProductEntryFocusMode focusMode)
        {
            // The dialog instance is shared, so a second click while it is showing is ignored;
            // showing an already added fragment fails.
            if (ProductEntryDialog.IsAdded)
                return;

            var orderDetail = ProductAdapter.GetRelatedOrderDetail(e.IdProduct);
            var customerBalanceDetail = ProductAdapter.GetRelatedCustomerBalanceDetail(e.IdProduct);

            ProductEntryDialog.DialogMode = dialogMode;
            ProductEntryDialog.FocusMode = focusMode;
            ProductEntryDialog.EntryItem.Product = e;
            // The unit falls back from the existing order line's unit to the unit last chosen in
            // the dialog, then the product's favourite unit, then its small unit; the quantity
            // falls back from the order line to the favourite quantity.
            ProductEntryDialog.EntryItem.IdUnitOrderTaking = orderDetail?.IdUnit ?? ProductEntryDialog.LastIdSelectedOrderUnit ?? e.IdFavoriteUnit ?? e.IdUnitSmall;
            ProductEntryDialog.EntryItem.MtQuantityOrderTaking = orderDetail?.MtQuantity ?? e.MtFavoriteQuantity;
            // Stock counting uses the balance line's unit, then the last chosen stock unit, then
            // the small unit; with no balance line the shelf quantity stays null.
            ProductEntryDialog.EntryItem.IdUnitStockCounting = customerBalanceDetail?.IdUnit ?? ProductEntryDialog.LastIdSelectedStockUnit ?? e.IdUnitSmall;
            ProductEntryDialog.EntryItem.MtQuantityStockCounting = customerBalanceDetail?.MtShelfQuantity;
            ProductEntryDialog.EntryItem.Customer = Customer;
            // Direct customers use the product's own divisor, and other customers the divisor tied
            // to their dealer.
            ProductEntryDialog.MtPieceDivisor = Customer.IsDirectCustomer ? e.MtDivisibleOnProduct : e.MtDivisibleOnDealerCode(Customer.IdDealer);

            // Cleared on every opening along with the fields set above, since the same dialog
            // instance serves every product.
            ProductEntryDialog.EntryItem.FlMinimumQuantityChecked = false;

            ProductEntryDialog.Show(Activity.SupportFragmentManager, "ProductEntryDialog");
        }

        #region Product sorting types
        List<string> productSortingByList;
        /// <summary>
        /// The entry order must match OrderProductListAdapter.ProductSortType, because
        /// ShowSortDialog converts between list index and sort type by casting. The list is built
        /// once, on first use, from string resources.
        /// </summary>
        private List<string> ProductSortingByList
        {
            get
            {
                if (productSortingByList == null)
                {
                    productSortingByList = new List<string>();
                    productSortingByList.Add(Resources.GetString(Resource.String.OrderProductListAdapterProductSortingByNameAlphabetically));
                    productSortingByList.Add(Resources.GetString(Resource.String.OrderProductListAdapterProductSortingByLatinNameAlphabetically));
                    productSortingByList.Add(Resources.GetString(Resource.String.OrderProductListAdapterProductSortingByProduceCompanyAlphabetically));
                    productSortingByList.Add(Resources.GetString(Resource.String.OrderProductListAdapterProductSortingByProduceCompanyCountryAlphabetically));
                    productSortingByList.Add(Resources.GetString(Resource.String.OrderProductListAdapterProductSortingByBarcodeNumerically));
                    productSortingByList.Add(Resources.GetString(Resource.String.OrderProductListAdapterProductSortingBySkuNumerically));
                    productSortingByList.Add(Resources.GetString(Resource.String.OrderProductListAdapterProductSortingBySkyCodeBarcode));
                    productSortingByList.Add(Resources.GetString(Resource.String.OrderProductListAdapterProductSortingByBarcodeSkuCode));
                }
                return productSortingByList;
            }
        }

        private void ShowSortDialog()
        {
            // The current sort type preselects its index; choosing an item casts the index back to
            // a sort type and refreshes the list.
            ControlUtils.SingleSelectDialogShow(Activity,
                Resources.GetString(Resource.String.OrderProductListAdapterProductSortPopUp),
                ProductSortingByList,
                (int)ProductAdapter.SortType,
                selectedItemIndex =>
                {
                    ProductAdapter.SortType = (OrderProductListAdapter.ProductSortType)selectedItemIndex;
                    ProductAdapter.RefreshProducts();
                });
        }
        #endregion

        #region Event Handlers
        private async void MnuSvProductSearch_QueryTextChange(object sender, SearchView.QueryTextChangeEventArgs e)
        {
            // A fresh key is stored on the adapter and passed to this refresh, so a newer
            // keystroke replaces LastSearchKey while an older refresh may still be awaited.
            string lastSearchKey = Guid.NewGuid().ToString();
            ProductAdapter.LastSearchKey = lastSearchKey;

            ProductAdapter.SearchText = mnuSvProductSearch.Query;
            await ProductAdapter.RefreshProductsAsync(lastSearchKey);
        }

        private void PfvCategories_OnlyExistingProductsCheckedChange(object sender, bool e)
        {
            ProductAdapter.ShowOnlyExisting = e;

            // Before products are loaded the flag is only stored, and it takes effect on the
            // refresh in SetOrderAndCustomerBalance.
            if (ProductAdapter.AllProducts.Count > 0)
                ProductAdapter.RefreshProducts();
        }

        /// <summary>
        /// A size choice changes only IdCategory7, a brand choice replaces categories 3 and 7, and
        /// a category choice replaces all three, so picking a higher level also resets the lower
        /// ones to the values passed in.
        /// </summary>
        private void PfvCategories_SizeSelected(object sender, long? e)
        {
            ProductAdapter.IdCategory7 = e;
            ProductAdapter.RefreshProducts();
        }

        private void PfvCategories_BrandSelected(long? IdCategory3, long? IdCategory7)
        {
            ProductAdapter.IdCategory3 = IdCategory3;
            ProductAdapter.IdCategory7 = IdCategory7;
            ProductAdapter.RefreshProducts();
        }

        private void PfvCategories_CategorySelected(long? IdBusinessCategory1, long? IdCategory3, long? IdCategory7)
        {
            ProductAdapter.IdBusinessCategory1 = IdBusinessCategory1;
            ProductAdapter.IdCategory3 = IdCategory3;
            ProductAdapter.IdCategory7 = IdCategory7;
            ProductAdapter.RefreshProducts();
        }

        private void ProductEntryDialog_DialogConfirmed(object sender, OrderProductEntryItem e)
        {
            // The related lines are looked up again at confirmation time, so the event carries the
            // adapter's current order and balance details for that product.
            var orderDetail = ProductAdapter.GetRelatedOrderDetail(e.Product.IdProduct);
            var customerBalanceDetail = ProductAdapter.GetRelatedCustomerBalanceDetail(e.Product.IdProduct);
            OnProductChanged(e, orderDetail, customerBalanceDetail);
        }

        private void ProductAdapter_ItemClick(object sender, PRD.ProductCache e)
        {
            // The dialog opens only when SKU entry is required, and then always in order-taking
            // mode with focus on order taking.
            if (!FlRequiresSku)
                return;

            ShowProductEntry(e, OrderProductEntryDialogMode.OrderTaking, OrderProductEntryFocusMode.OrderTaking);
        }
        #endregion

        #region Class Properties
        private OrderProductEntryDialog productEntryDialog;
        /// <summary>
        /// Created once, with its confirmation handler attached once, then reused for every
        /// product.
        /// </summary>
        private OrderProductEntryDialog ProductEntryDialog
        {
            get
            {
                if (productEntryDialog == null)
                {
                    productEntryDialog = new OrderProductEntryDialog();
                    productEntryDialog.ShowsDialog = true;
                    productEntryDialog.DialogConfirmed += ProductEntryDialog_DialogConfirmed;
                }
                return productEntryDialog;
            }
        }

        private RecyclerView rcvProduct { get; set; }
        private OrderProductListAdapter ProductAdapter { get; set; }
        private ProductFilterView pfvCategories { get; set; }
        private SearchView mnuSvProductSearch { get; set; }

        private bool FlRequiresSku { get; set; }
        private VDO.Transaction Transaction { get; set; }
        private ORD.Order Order { get; set; }
        private STO.CustomerBalance CustomerBalance { get; set; }
        private CUS.Customer Customer { get; set; }
        private long? IdVisit { get; set; }
        #endregion
    }
}
