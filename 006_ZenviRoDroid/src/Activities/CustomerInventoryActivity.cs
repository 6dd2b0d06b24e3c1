/*
 * Lets the user count a customer's shelf stock product by product and save the counts as a
 * customer balance. OnCreate binds the views and filter events first, then StartUp loads the
 * customer named in the intent, takes the stored balance or builds a new one, and fills the
 * product list adapter with the stock coverage products. Tapping a product opens one reusable
 * entry dialog, preloaded with any earlier count. Confirming the dialog raises ProductChanged,
 * whose handler writes the count into the shared CustomerBalance details and redraws that row. The
 * filters and the search box only narrow what the adapter shows. Saving persists the balance and
 * can then move on to the order screen, passing a chosen push promotion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using Microsoft.Data.Sqlite;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.UI.Order;
using ZenviRo.Droid.Views;
using SearchView = Android.Support.V7.Widget.SearchView;

namespace ZenviRo.Droid.Activities
{
    [Activity(
       ConfigurationChanges = Android.Content.PM.ConfigChanges.Keyboard | Android.Content.PM.ConfigChanges.KeyboardHidden,
       WindowSoftInputMode = SoftInput.StateAlwaysVisible | SoftInput.AdjustPan,
       Label = "@string/CustomerInventoryActivity_Title")]
    public class CustomerInventoryActivity : BaseActivity
    {
        ProductFilterView pfvCategories { get; set; }
        RecyclerView rcvProduct { get; set; }
        SearchView mnuSvProductSearch { get; set; }
        Button btnSave { get; set; }

        /// <summary>
        /// Intent extra keys that callers use to pass the customer id and the optional visit id as
        /// longs.
        /// </summary>
        public const string CustomerInventoryActivityIdCustomerKey = "customer_inventory_activity_id_customer_key";
        public const string CustomerInventoryActivityIdVisitKey = "customer_inventory_activity_id_visit_key";

        /// <summary>
        /// Stays null when the caller sends no visit extra; it is copied into a newly built
        /// balance.
        /// </summary>
        long? IdVisit { get; set; }
        CUS.Customer Customer { get; set; }
        /// <summary>
        /// The balance being edited; StartUp hands this same instance to the adapter, and the
        /// ProductChanged handler changes its Details list in place until BtnSave_Click saves it.
        /// </summary>
        STO.CustomerBalance CustomerBalance { get; set; }
        OrderProductListAdapter ProductAdapter { get; set; }
        OrderProductEntryDialog productEntryDialog;
        /// <summary>
        /// Raised only from ProductEntryDialog_DialogConfirmed; StartUp attaches the handler that
        /// applies the count and redraws the row.
        /// </summary>
        public event EventHandler<ProductChangedEventArgs> ProductChanged;

        void OnProductChanged(OrderProductEntryItem productEntryItem,
                              ORD.OrderDetail relatedOrderDetail,
                              STO.CustomerBalanceDetail relatedCustomerBalance)
        {
            OnProductChanged(new ProductChangedEventArgs
            {
                ProductEntryItem = productEntryItem,
                RelatedOrderDetail = relatedOrderDetail,
                RelatedCustomerBalanceDetail = relatedCustomerBalance
            });
        }

        protected virtual void OnProductChanged(ProductChangedEventArgs productChangedEventArgs)
        {
            ProductChanged?.Invoke(this, productChangedEventArgs);
        }

        public override int? ToolbarTitleTextAppearanceResourceId => Resource.Style.TextView_Robot_Light_White38pt;

        public override int? ToolbarSubTitleTextAppearanceResourceId => Resource.Style.TextView_Robot_Light_White22pt;

        public override int? ToolbarBackgroundColorResourceId => Resource.Color.abc_primary_text_disable_only_material_dark;

        public override int? ToolbarIconResourceId => Resource.Mipmap.icon;

        ZenviRo.Droid.Adapters.GenericSpinnerAdapter<PRD.BusinessCategory> CategoryAdapter { get; set; }
        ZenviRo.Droid.Adapters.GenericSpinnerAdapter<PRD.Category> BrandAdapter { get; set; }
        ZenviRo.Droid.Adapters.GenericSpinnerAdapter<PRD.Category> SizeAdapter { get; set; }

        /// <summary>
        /// Built on first use and then kept, so DialogConfirmed is subscribed only once and every
        /// product shares one dialog instance, which is why ShowProductEntry checks IsAdded.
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

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.CustomerInventoryActivity);
            // Must run before StartUp, which uses rcvProduct and pfvCategories found here.
            SetControlsAndEvents();
            StartUp();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.CustomerInventoryActivityOptions, menu);
            IMenuItem menuSearchItem = menu.FindItem(Resource.Id.action_search);
            mnuSvProductSearch = MenuItemCompat.GetActionView(menuSearchItem) as SearchView;
            mnuSvProductSearch.QueryTextChange += MnuSvProductSearch_QueryTextChange;
            // Filtering already happens on each text change, so submitting only drops focus and
            // marks the event handled.
            mnuSvProductSearch.QueryTextSubmit += (s, e) =>
            {
                mnuSvProductSearch.ClearFocus();
                e.Handled = true;
            };

            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// Finishes the activity when the customer id extra is missing or unknown, since there is
        /// no list to show without a customer.
        /// </summary>
        private void StartUp()
        {
            // A missing extra gives 0, which is still passed to GetInstance; only a null customer
            // ends the activity.
            Customer = CUS.Customer.GetInstance(Intent.GetLongExtra(CustomerInventoryActivityIdCustomerKey, 0));

            if (Customer == null)
            {
                Finish();
                return;
            }

            // HasExtra is checked so IdVisit stays null rather than becoming 0 when no visit was
            // passed.
            if (Intent.HasExtra(CustomerInventoryActivityIdVisitKey))
                IdVisit = Intent.GetLongExtra(CustomerInventoryActivityIdVisitKey, 0);

            // IdVisit must be set before this line because CreateEmptyCustomerBalance copies it
            // into the new balance.
            CustomerBalance = STO.CustomerBalance.RetrieveByCustomer(Customer.IdCustomer)
                              ?? CreateEmptyCustomerBalance();

            ProductAdapter = new OrderProductListAdapter();
            // The inline quantity box is hidden; counts are entered only through the dialog opened
            // by CountingItemClick.
            ProductAdapter.ShowQuantityBox = false;
            ProductAdapter.CountingItemClick += ProductAdapter_CountingItemClick;

            rcvProduct.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));
            rcvProduct.SetAdapter(ProductAdapter);

            var productResult = ORD.ProductFilterResult.GetMainProductCoverageForStock(DateTime.Now, Customer);
            // The customer and balance are given to the adapter before RefreshProducts, and the
            // filter view is fed the category, brand and size ids of the same product list.
            ProductAdapter.CustomerDelivery = this.Customer;
            ProductAdapter.CustomerBalance = CustomerBalance;
            ProductAdapter.AllProducts.ReplaceAllExistingItems(productResult.Products);
            ProductAdapter.EmptyReason = productResult.EmptyReason;
            pfvCategories.SetDistinctProductCategories(ProductFilterView.CategoryBrandSizeId.FromProducts(productResult.Products));
            ProductAdapter.RefreshProducts();

            // The balance is updated before the row is refreshed, so the redrawn row reflects the
            // new count.
            ProductChanged += (s, e) =>
                              {
                                  HandleCustomerBalanceChanged(e.ProductEntryItem, e.RelatedCustomerBalanceDetail);
                                  ProductAdapter.RefreshOneProduct(e.ProductEntryItem.Product);
                              };

            pfvCategories.RegisterOnlyExistingProductsCheckedChange(PfvCategories_OnlyExistingProductsCheckedChange);
        }

        /// <summary>
        /// A count above zero updates the given detail, or creates one and adds it to
        /// CustomerBalance.Details. A count of zero, a negative count or a null count (the lifted
        /// comparison is false) only marks an existing detail invalid; it is not removed. With no
        /// count and no detail nothing happens. Example: entering 5 for a product with no detail
        /// adds a Valid detail with MtShelfQuantity 5; entering 0 later sets Valid to false on that
        /// same detail.
        /// </summary>
        void HandleCustomerBalanceChanged(OrderProductEntryItem productEntryItem,
                                          STO.CustomerBalanceDetail customerBalanceDetail)
        {
            if (productEntryItem.MtQuantityStockCounting > 0)
            {
                if (customerBalanceDetail == null)
                {
                    customerBalanceDetail = CreateEmptyCustomerBalanceDetail();
                    CustomerBalance.Details.Add(customerBalanceDetail);
                }

                customerBalanceDetail.IdProduct = productEntryItem.Product.IdProduct;
                customerBalanceDetail.IdUnit = productEntryItem.IdUnitStockCounting;
                customerBalanceDetail.MtShelfQuantity = productEntryItem.MtQuantityStockCounting;
            }
            else if (customerBalanceDetail != null)
            {
                customerBalanceDetail.Valid = false;
            }
        }

        STO.CustomerBalanceDetail CreateEmptyCustomerBalanceDetail()
        {
            // Valid starts true so a new detail counts as an active line.
            return new STO.CustomerBalanceDetail
            {
                Valid = true
            };
        }

        private void SetControlsAndEvents()
        {
            pfvCategories = FindViewById<ProductFilterView>(Resource.Id.pfvCategories);
            rcvProduct = FindViewById<RecyclerView>(Resource.Id.rcvProduct);
            btnSave = FindViewById<Button>(Resource.Id.btn_save);
            pfvCategories.CategorySelected += PfvCategories_CategorySelected;
            pfvCategories.BrandSelected += PfvCategories_BrandSelected;
            pfvCategories.SizeSelected += PfvCategories_SizeSelected;
            btnSave.Click += BtnSave_Click;
        }

        /// <summary>
        /// Returns at once if the dialog is already showing, so a second tap does not show it
        /// twice. When the product has no balance detail, the unit defaults to the product's small
        /// unit and the quantity to null.
        /// </summary>
        void ShowProductEntry(PRD.ProductCache e, OrderProductEntryDialogMode dialogMode, OrderProductEntryFocusMode focusMode)
        {
            if (ProductEntryDialog.IsAdded)
                return;

            var customerBalanceDetail = ProductAdapter.GetRelatedCustomerBalanceDetail(e.IdProduct);

            ProductEntryDialog.DialogMode = dialogMode;
            ProductEntryDialog.FocusMode = focusMode;
            ProductEntryDialog.EntryItem.Product = e;
            ProductEntryDialog.EntryItem.IdUnitStockCounting = customerBalanceDetail?.IdUnit ?? e.IdUnitSmall;
            ProductEntryDialog.EntryItem.MtQuantityStockCounting = customerBalanceDetail?.MtShelfQuantity;
            ProductEntryDialog.EntryItem.Customer = Customer;
            ProductEntryDialog.Show(SupportFragmentManager, "ProductEntryDialog");
        }

        /// <summary>
        /// Header for a first count of this customer: dated today, not yet sent, with the route
        /// taken from the global agent.
        /// </summary>
        STO.CustomerBalance CreateEmptyCustomerBalance()
        {
            return new STO.CustomerBalance()
            {
                IdRoute = Global.Agent.IdRoute,
                IdDealer = this.Customer.IdDealer,
                IdCustomer = this.Customer.IdCustomer,
                DtCounting = DateTime.Today,
                IdVisit = IdVisit,
                VrFlSent = false
            };
        }

        /// <summary>
        /// Runs on every keystroke; the adapter's search text is replaced and the list filtered
        /// again.
        /// </summary>
        private void MnuSvProductSearch_QueryTextChange(object sender, SearchView.QueryTextChangeEventArgs e)
        {
            ProductAdapter.SearchText = mnuSvProductSearch.Query;
            ProductAdapter.RefreshProducts();
        }

        /// <summary>
        /// The flag is always stored, but the refresh is skipped while the product list is empty.
        /// </summary>
        void PfvCategories_OnlyExistingProductsCheckedChange(object sender, bool e)
        {
            ProductAdapter.ShowOnlyExisting = e;
            if (ProductAdapter.AllProducts.Count > 0)
                ProductAdapter.RefreshProducts();
        }

        /// <summary>
        /// Each filter level passes values for itself and the levels below it, so picking a
        /// category sets all three ids, a brand sets two and a size only IdCategory7.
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


        void ProductAdapter_CountingItemClick(object sender, PRD.ProductCache e)
        {
            Customer.RetrieveSingleCustomerPrice(e.IdProduct, 3L);

            var dialogMode = OrderProductEntryDialogMode.StockCounting;
            // Opens the shared dialog in stock counting mode with focus on the counting field.
            ShowProductEntry(e, dialogMode, OrderProductEntryFocusMode.StockCounting);
        }

        /// <summary>
        /// Looks up the product's existing balance detail, if any, and passes no order detail, as
        /// this screen builds no order.
        /// </summary>
        private void ProductEntryDialog_DialogConfirmed(object sender, OrderProductEntryItem e)
        {
            var customerBalanceDetail = ProductAdapter.GetRelatedCustomerBalanceDetail(e.Product.IdProduct);
            OnProductChanged(e, null, customerBalanceDetail);
        }

        /// <summary>
        /// If the save fails, the first error text on the balance is shown and the screen stays
        /// open. After a successful save, the user is asked whether to continue; either answer
        /// finishes with Result.Ok, and only the confirming answer also opens the order screen.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            if (!STO.CountingManager.CustomerBalanceSave(CustomerBalance, null))
            {
                ControlUtils.ShowToast(this, CustomerBalance.Errors.FirstOrDefault(), ToastLength.Long);
            }
            else
            {
                ControlUtils.ConfirmShow(this, Resource.String.msgStockCountingSave,
                () =>
                {

                    // Only the customer's suitable promotions of the ASMPush type are offered
                    // before opening the order.
                    List<PRM.Promotion> asmPushPromotions =
                                        Customer.SuitablePromotions.Where(p => p.PromotionTypeEnum == PRM.PromotionTypes.ASMPush).ToList();

                    // The order screen receives its ids from Global.Visit, not from this
                    // activity's Customer or IdVisit; missing values are sent as 0.
                    Intent orderIntent = new Intent(this, typeof(UI.OrderActivity))
                                                      .PutExtra("KeyOrderActivityIdCustomer", Global.Visit.IdCustomer.GetValueOrDefault())
                                                      .PutExtra("KeyOrderActivityIdVisit", Global.Visit.IdVisit.GetValueOrDefault());

                    if (asmPushPromotions.Any())
                    {
                        var list = asmPushPromotions.Select(p => p.DsPromotionNameWithNumber).ToList();
                        // A "none" entry is placed at index 0, so a chosen index i maps to
                        // asmPushPromotions[i - 1]: i = 2 picks the second promotion and i = 0
                        // sends no promotion id. The initial selection is -1.
                        list.Insert(0, Resources.GetString(Resource.String.SurveyActivity_PromotionSelectNone));
                        ControlUtils.SingleSelectDialogShow(this, Resources.GetString(Resource.String.CustomerInventoryActivity_ASMPush_Warning),
                                                            list, -1, (int i) =>
                                                            {
                                                                if (i > 0)
                                                                    orderIntent.PutExtra("KeyOrderActivityIdAsmPushPromotion", asmPushPromotions[i - 1].IdPromotion.GetValueOrDefault());

                                                                SetResult(Result.Ok);
                                                                Finish();
                                                                StartActivity(orderIntent);
                                                            });
                    }
                    else
                    {
                        SetResult(Result.Ok);
                        Finish();
                        StartActivity(orderIntent);
                    }
                },
                () =>
                {
                    SetResult(Result.Ok);
                    Finish();
                });
            }

        }
    }
}
