/*
 * Shows the product catalogue used to take an order: a list that can be filtered by category,
 * brand and size, searched, sorted, and opened in an entry dialog for an order quantity or a shelf
 * stock count. After FragmentReady, a host calls SetOrderAndCustomerBalance to load the order's
 * filtered products into the adapter and the filter view. Filter, search and sort handlers change
 * adapter settings and then ask it to refresh. Confirmed entries are matched by product id to the
 * existing order line and balance line and raised as ProductChanged. A recommendation choice is
 * raised as RecommendedProductsRequested, and a customer stock update runs on a background task.
 */
using Android.Content;
using Android.OS;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Fragments;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.Transfer;
using ZenviRo.Droid.Views;
using System;
using System.Collections.Generic;
using System.Text;
using CompoundSearch = ZenviRo.Droid.Views.ProductFilterView.CategoryBrandSizeId;
using System.Threading.Tasks;

namespace ZenviRo.Droid.UI.Order
{
    public class OrderProductFragment : V4FragmentBase
    {
        public event EventHandler FragmentReady;
        protected virtual void OnFragmentReady()
        => this.FragmentReady?.Invoke(this, EventArgs.Empty);

        public event EventHandler<CUS.OrderRecommendationType> RecommendedProductsRequested;
        protected virtual void OnRecommendedProductsRequested(CUS.OrderRecommendationType orderRecommendationType)
        => this.RecommendedProductsRequested?.Invoke(this, orderRecommendationType);

        public event EventHandler<ProductChangedEventArgs> ProductChanged;
        private void OnProductChanged(OrderProductEntryItem productEntryItem, ORD.OrderDetail relatedOrderDetail, STO.CustomerBalanceDetail relatedCustomerBalance)
        => this.OnProductChanged(new ProductChangedEventArgs()
        {
            ProductEntryItem = productEntryItem,
            RelatedOrderDetail = relatedOrderDetail,
            RelatedCustomerBalanceDetail = relatedCustomerBalance,
        });

        protected virtual void OnProductChanged(ProductChangedEventArgs productChangedEventArgs)
        => this.ProductChanged?.Invoke(this, productChangedEventArgs);

        private Android.Support.V7.Widget.Toolbar MainToolbar { get; set; }
        private global::Android.Support.V7.Widget.SearchView mnuSvProductSearch { get; set; }
        private RecyclerView rcvProduct { get; set; }
        private OrderProductListAdapter ProductAdapter { get; set; }
        private ProductFilterView pfvCategories { get; set; }
        private CUS.Customer Customer { get; set; }
        private long? IdVisit { get; set; }
        private ORD.Order Order { get; set; }
        private STO.CustomerBalance CustomerBalance { get; set; }

        /// <summary>
        /// The position of each string must match the ProductSortType values, because
        /// ShowSortDialog casts the chosen index straight to that enum. Built on first use from
        /// Resources, so the fragment must be attached.
        /// </summary>
        private List<string> productSortingByList;
        private List<string> ProductSortingByList
        {
            get
            {
                if (this.productSortingByList == null)
                {
                    this.productSortingByList = new List<string>();
                    this.productSortingByList.Add(this.Resources.GetString(Resource.String.strAlphanumericA2));
                    this.productSortingByList.Add(this.Resources.GetString(Resource.String.strAlphanumericA1));
                    this.productSortingByList.Add(this.Resources.GetString(Resource.String.strBaseAssortmentBl));
                    this.productSortingByList.Add(this.Resources.GetString(Resource.String.strBaseAssortmentNb));
                    this.productSortingByList.Add(this.Resources.GetString(Resource.String.strVisibleBl));
                    this.productSortingByList.Add(this.Resources.GetString(Resource.String.strVisibleNb));
                    this.productSortingByList.Add(this.Resources.GetString(Resource.String.strRequirementByBalanceRb));
                    this.productSortingByList.Add(this.Resources.GetString(Resource.String.strRequirementByDistributionRd));

                    this.productSortingByList.Add(this.Resources.GetString(Resource.String.strOrderedProductInFirstPosition));
                    this.productSortingByList.Add(this.Resources.GetString(Resource.String.strStockLevelInFirstPosition));
                }
                return productSortingByList;
            }
        }

        /// <summary>
        /// Entry i maps to OrderRecommendationType value i + 1 in ShowRecommendedOrderSelection, so
        /// the first entry becomes 1 and the fifth becomes 5.
        /// </summary>
        private List<string> recommendedProductOptionList;
        private List<string> RecommendedProductOptionList
        {
            get
            {
                if (this.recommendedProductOptionList == null)
                {
                    this.recommendedProductOptionList = new List<string>();
                    this.recommendedProductOptionList.Add(this.Resources.GetString(Resource.String.strStockUp));
                    this.recommendedProductOptionList.Add(this.Resources.GetString(Resource.String.strBaseAssortment));
                    this.recommendedProductOptionList.Add(this.Resources.GetString(Resource.String.strVisible));
                    this.recommendedProductOptionList.Add(this.Resources.GetString(Resource.String.strRequirementByBalance));
                    this.recommendedProductOptionList.Add(this.Resources.GetString(Resource.String.strRequirementByDistribution));
                }
                return recommendedProductOptionList;
            }
        }

        /// <summary>
        /// Unlike the basket's dialog, the mode is not fixed here; ShowProductEntry sets it on
        /// every call.
        /// </summary>
        private OrderProductEntryDialog productEntryDialog;
        private OrderProductEntryDialog ProductEntryDialog
        {
            get
            {
                if (this.productEntryDialog == null)
                {
                    this.productEntryDialog = new OrderProductEntryDialog();
                    this.productEntryDialog.ShowsDialog = true;
                    this.productEntryDialog.DialogConfirmed += this.ProductEntryDialog_DialogConfirmed;
                }
                return this.productEntryDialog;
            }
        }

        // Constructors
        public OrderProductFragment(CUS.Customer customer, long? idVisit)
        {
            this.Customer = customer;
            this.IdVisit = idVisit;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            base.HasOptionsMenu = true;
        }

        // OnCreateView
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View fragment = inflater.Inflate(Resource.Layout.order_product_fragment, container, false);
            this.SetControlsAndEvents(fragment);
            this.StartUp();
            this.OnFragmentReady();
            return fragment;
        }

        // OnCreateOptionsMenu
        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            this.Activity.MenuInflater.Inflate(Resource.Menu.order_product_menu, menu);

            IMenuItem mnuProductSearch = menu.FindItem(Resource.Id.mnuProductSearch);
            // The search box is the action view of the menu item, and its text-change event drives
            // the search.
            this.mnuSvProductSearch = (global::Android.Support.V4.View.MenuItemCompat.GetActionView(mnuProductSearch) as global::Android.Support.V7.Widget.SearchView);
            this.mnuSvProductSearch.QueryTextChange += this.MnuSvProductSearch_QueryTextChange;
            // Submitting only closes the keyboard focus and marks the event handled, since the
            // list has already refreshed on each text change.
            this.mnuSvProductSearch.QueryTextSubmit += (s, e) =>
            {
                this.mnuSvProductSearch.ClearFocus();
                e.Handled = true;
            };

            base.OnCreateOptionsMenu(menu, inflater);
        }

        // OnOptionsItemSelected
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Each handled item still falls through to the base method.
            switch (item.ItemId)
            {
                case Resource.Id.mnuSortResults:
                    this.ShowSortDialog();
                    break;
                case Resource.Id.mnuGetRecommendation:
                    this.ShowRecommendedOrderSelection();
                    break;
                case Resource.Id.mnuUpdateCustomerStock:
                    this.UpdateCustomerStock();
                    break;
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Stores the flag, but skips the refresh while no products are loaded.
        /// </summary>
        private void PfvCategories_OnlyExistingProductsCheckedChange(object sender, bool e)
        {
            this.ProductAdapter.ShowOnlyExisting = e;
            if (this.ProductAdapter.AllProducts.Count > 0)
            {
                this.ProductAdapter.RefreshProducts();
            }
        }

        /// <summary>
        /// A size choice changes only IdCategory7. A brand choice sets IdCategory3 and IdCategory7,
        /// and a category choice sets all three, using whatever values the filter view passes.
        /// </summary>
        private void PfvCategories_SizeSelected(object sender, long? e)
        {
            this.ProductAdapter.IdCategory7 = e;
            this.ProductAdapter.RefreshProducts();
        }

        private void PfvCategories_BrandSelected(long? IdCategory3, long? IdCategory7)
        {
            this.ProductAdapter.IdCategory3 = IdCategory3;
            this.ProductAdapter.IdCategory7 = IdCategory7;
            this.ProductAdapter.RefreshProducts();
        }

        private void PfvCategories_CategorySelected(long? IdBusinessCategory1, long? IdCategory3, long? IdCategory7)
        {
            this.ProductAdapter.IdBusinessCategory1 = IdBusinessCategory1;
            this.ProductAdapter.IdCategory3 = IdCategory3;
            this.ProductAdapter.IdCategory7 = IdCategory7;
            this.ProductAdapter.RefreshProducts();
        }


        /// <summary>
        /// Each text change stores a new GUID as LastSearchKey and passes the same key to
        /// RefreshProductsAsync, so every refresh can be matched to the search that started it.
        /// </summary>
        private async void MnuSvProductSearch_QueryTextChange(object sender, global::Android.Support.V7.Widget.SearchView.QueryTextChangeEventArgs e)
        {
            string searchKey = Guid.NewGuid().ToString();
            this.ProductAdapter.LastSearchKey = searchKey;
            this.ProductAdapter.SearchText = this.mnuSvProductSearch.Query;

            await this.ProductAdapter.RefreshProductsAsync(searchKey);
        }

        private void ProductEntryDialog_DialogConfirmed(object sender, OrderProductEntryItem e)
        {
            // The related lines are looked up again at confirm time by product id, so they reflect
            // the order as it stands then.
            ORD.OrderDetail relatedOrderDetail = this.ProductAdapter.GetRelatedOrderDetail(e.Product.IdProduct);
            STO.CustomerBalanceDetail relatedCustomerBalanceDetail = this.ProductAdapter.GetRelatedCustomerBalanceDetail(e.Product.IdProduct);
            OnProductChanged(e, relatedOrderDetail, relatedCustomerBalanceDetail);
        }

        public void RefreshAllProducts()
        {
            this.ProductAdapter.NotifyDataSetChanged();
        }

        public void RefreshOneProduct(PRD.ProductCache productCache)
        {
            this.ProductAdapter.RefreshOneProduct(productCache);
        }

        private void ShowProductEntry(PRD.ProductCache e, OrderProductEntryDialogMode dialogMode, OrderProductEntryFocusMode focusMode)
        {
            // Returns while the dialog is already shown, so a second tap cannot open it twice.
            if (this.ProductEntryDialog.IsAdded) return;

            ORD.OrderDetail relatedOrderDetail = this.ProductAdapter.GetRelatedOrderDetail(e.IdProduct);
            STO.CustomerBalanceDetail relatedCustomerBalanceDetail = this.ProductAdapter.GetRelatedCustomerBalanceDetail(e.IdProduct);
            this.ProductEntryDialog.DialogMode = dialogMode;
            this.ProductEntryDialog.FocusMode = focusMode;
            this.ProductEntryDialog.EntryItem.Product = e;
            // Unit fallback: the existing line's unit, then the last order unit chosen in the
            // dialog, then the favourite unit, then the small unit. With no line, no last choice
            // and no favourite, IdUnitSmall is used.
            this.ProductEntryDialog.EntryItem.IdUnitOrderTaking = relatedOrderDetail?.IdUnit ?? (this.ProductEntryDialog.LastIdSelectedOrderUnit ?? e.IdFavoriteUnit ?? e.IdUnitSmall);
            // The existing line's quantity, otherwise the product's favourite quantity.
            this.ProductEntryDialog.EntryItem.MtQuantityOrderTaking = relatedOrderDetail?.MtQuantity ?? e.MtFavoriteQuantity;
            // Stock unit: the balance line's unit, then the last stock unit chosen, then the small
            // unit. The stock quantity below stays null when there is no balance line.
            this.ProductEntryDialog.EntryItem.IdUnitStockCounting = relatedCustomerBalanceDetail?.IdUnit ?? (this.ProductEntryDialog.LastIdSelectedStockUnit ?? e.IdUnitSmall);
            this.ProductEntryDialog.EntryItem.MtQuantityStockCounting = relatedCustomerBalanceDetail?.MtShelfQuantity;
            this.ProductEntryDialog.EntryItem.Customer = this.Customer;
            this.ProductEntryDialog.EntryItem.Contract = this.Order.Contract;
            this.ProductEntryDialog.MtPieceDivisor = Customer.IsDirectCustomer
                ? e.MtDivisibleOnProduct
                : e.MtDivisibleOnDealerCode(Customer.IdDealer);
            this.ProductEntryDialog.Show(this.Activity.SupportFragmentManager, "ProductEntryDialog");
        }

        private void ProductAdapter_ItemClick(object sender, PRD.ProductCache e)
        {
            // A product with no price for the order's contract and sales unit cannot be ordered,
            // so the dialog is not opened.
            if (Customer.RetrieveSingleCustomerPrice(this.Order.Contract, e.IdProduct, e.IdUnitSales) == null)
            {
                ControlUtils.NotificationShow(this.Activity, Resource.String.strSelectedProductHaveNoPriceInThisContarct, Resource.Mipmap.ic_launcher);
                return;
            }
            this.ShowProductEntry(e , OrderProductEntryDialogMode.None, OrderProductEntryFocusMode.OrderTaking);
        }

        private void ProductAdapter_CountingItemClick(object sender, PRD.ProductCache e)
        {
            // Stock can still be counted without a price; in that case order taking is disabled
            // inside the dialog.
            OrderProductEntryDialogMode dialogMode = Customer.RetrieveSingleCustomerPrice(this.Order.Contract, e.IdProduct, e.IdUnitSales) == null
                ? OrderProductEntryDialogMode.OrderTakingDisabled
                : OrderProductEntryDialogMode.None;
            ShowProductEntry(e, dialogMode, OrderProductEntryFocusMode.StockCounting);
        }

        // StartUp
        private void StartUp()
        {
            this.ProductAdapter = new OrderProductListAdapter();
            this.ProductAdapter.ItemClick += new SingleEventTrigger<PRD.ProductCache>(this.ProductAdapter_ItemClick).Trigger;
            this.ProductAdapter.CountingItemClick += new SingleEventTrigger<PRD.ProductCache>(this.ProductAdapter_CountingItemClick).Trigger;

            this.rcvProduct.SetLayoutManager(new LinearLayoutManager(this.Activity));
            this.rcvProduct.SetAdapter(this.ProductAdapter);

            // The "only existing" toggle is registered through a method, while the other filter
            // events are subscribed in SetControlsAndEvents.
            this.pfvCategories.RegisterOnlyExistingProductsCheckedChange(this.PfvCategories_OnlyExistingProductsCheckedChange);
        }

        // SetControlsAndEvents
        private void SetControlsAndEvents(View view)
        {
            this.pfvCategories = view.FindViewById<ProductFilterView>(Resource.Id.pfvCategories);
            this.rcvProduct = view.FindViewById<RecyclerView>(Resource.Id.rcvProduct);

            this.pfvCategories.CategorySelected += this.PfvCategories_CategorySelected;
            this.pfvCategories.BrandSelected += this.PfvCategories_BrandSelected;
            this.pfvCategories.SizeSelected += this.PfvCategories_SizeSelected;
        }

        /// <summary>
        /// Selects the first matching item without raising the spinner's event and reports whether
        /// one matched. Spinner positions are list index + 1, so a match at index 0 selects
        /// position 1, and no match selects -1.
        /// </summary>
        private bool SetSelectedValueIfAvaliable<T>(TELREVIOSpinner spinner, List<T> items, Predicate<T> predicate)
        {
            int position = items.FindIndex(predicate);
            int itemIndex = position > -1 ? position + 1 : -1;

            spinner.SetSelectedPositionWithoutEvent(itemIndex);
            return position > -1;
        }

        /// <summary>
        /// Must run after StartUp, because it uses ProductAdapter.
        /// </summary>
        public void SetOrderAndCustomerBalance(ORD.Order order, STO.CustomerBalance customerBalance)
        {
            this.Order = order;
            this.CustomerBalance = customerBalance;

            // Recomputes the filter before its Products and EmptyReason are read below.
            this.Order.RefreshProductFilter();

            this.ProductAdapter.Order = order;
            this.ProductAdapter.CustomerDelivery = order.CustomerDelivery;
            this.ProductAdapter.CustomerBalance = customerBalance;
            this.ProductAdapter.AllProducts.ReplaceAllExistingItems(this.Order.ProductFilter.Products);
            this.ProductAdapter.EmptyReason = this.Order.ProductFilter.EmptyReason;

            // The filter view gets the category, brand and size combinations drawn from the same
            // product list the adapter now holds.
            this.pfvCategories.SetDistinctProductCategories(CompoundSearch.FromProducts(this.Order.ProductFilter.Products));
            this.ProductAdapter.RefreshProducts();
        }

        private void ShowRecommendedOrderSelection()
        {
            // Passing -1 means no option is preselected.
            ControlUtils.SingleSelectDialogShow(this.Activity, this.Resources.GetString(Resource.String.strSelectRecommendationType), this.RecommendedProductOptionList, -1, (int selectedItemIndex) =>
            {
                // The result is compared with None and skipped if equal. Any other choice asks for
                // confirmation before the event is raised.
                CUS.OrderRecommendationType selectedItem = (CUS.OrderRecommendationType)(selectedItemIndex + 1);
                if (selectedItem != CUS.OrderRecommendationType.None)
                {
                    ControlUtils.ConfirmShow(this.Activity, Resource.String.strConfirmRecommendation, () =>
                    {
                        this.OnRecommendedProductsRequested(selectedItem);
                    });
                }
            });
        }

        private void ShowSortDialog()
        {
            // The current SortType is cast to int to preselect its entry, and the chosen index is
            // cast straight back.
            ControlUtils.SingleSelectDialogShow(this.Activity, this.Resources.GetString(Resource.String.strSortProductListingBy), this.ProductSortingByList, (int)this.ProductAdapter.SortType, (selectedItemIndex) =>
            {
                this.ProductAdapter.SortType = (OrderProductListAdapter.ProductSortType)selectedItemIndex;
                this.ProductAdapter.RefreshProducts();
            });
        }

        private void UpdateCustomerStock()
        {
            // The loading indicator is shown on the UI thread before the work moves to a
            // background task.
            ControlUtils.LoadingShow(this.Context, this.Resources.GetString(Resource.String.strRefreshingStock));

            Task.Run(() =>
            {
                try
                {
                    var customerStockUpdateRequest = new CustomerStockUpdateRequest()
                    {
                        IdCompany = Global.User.IdCompany,
                        IdCustomer = this.Customer.IdCustomer,
                        IdWarehouse = this.Customer.IdWarehouse,
                    };

                    // task.Result blocks the worker thread until the response arrives and rethrows
                    // failures wrapped in AggregateException, which the catch below reports.
                    Task<List<CustomerStockUpdateResponse>> task = DataTransferService.GetCustomerStockUpdate(customerStockUpdateRequest);
                    // Item1 of the returned tuple decides success, and Item2 is the message shown
                    // when it is false.
                    var result = STO.StockBalance.UpdateCustomerStock(this.Customer, task.Result);


                    // View and toast calls are posted back to the UI thread, because this code
                    // runs on a pool thread.
                    this.Activity.RunOnUiThread(() =>
                    {
                        if (result.Item1)
                        {
                            ControlUtils.ShowToast(this.Context, this.Resources.GetString(Resource.String.strStockUpdated));
                            this.ProductAdapter.NotifyDataSetChanged();
                        }
                        else ControlUtils.NotificationShow(this.Context, result.Item2, Resource.Mipmap.iconwarning);
                    });
                }
                catch (Exception ex)
                {
                    this.Activity.RunOnUiThread(() =>
                    {
                        ControlUtils.NotificationShow(this.Context, ex.GetDetailedMessage(), Resource.Mipmap.iconwarning);
                    });
                }

                // Runs after either the success path or the catch, so the loading indicator is
                // hidden in both cases.
                this.Activity.RunOnUiThread(() =>
                {
                    ControlUtils.LoadingHide();
                });
            });

        }
    }
}
