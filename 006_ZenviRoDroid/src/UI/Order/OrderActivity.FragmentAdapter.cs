/*
 * Hosts the four order-taking pages (order info, products, promotions, basket) in a view pager and
 * owns the single order and customer stock count (customer balance) that they edit. The fragments
 * raise events when they are ready or when the user changes a product, copies an order, picks a
 * contract or asks for recommendations. The adapter turns each event into changes to order details
 * or balance details, then runs DoAllCalculationsAndRefreshFragments to reprice, run the promotion
 * engine for TT orders and redraw the pages. Saving validates and stores copies of the order and
 * balance, and reports the outcome through the OrderSaved and OrderCanceled events. Order and
 * CustomerBalance are loaded lazily and cleared whenever IdOrder is assigned, so changing IdOrder
 * is how a different order is loaded.
 */
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V7.App;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Java.Lang;
using Microsoft.Data.Sqlite;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.Library.ORM;
using ZenviRo.Droid.UI.Order;
using System;
using System.Collections.Generic;
using System.Linq;
using CBS = STO;


namespace ZenviRo.Droid.UI.Order
{
    /// <summary>
    /// Page positions are cast straight to OrderFragments, so the enum order is also the page order
    /// in the pager.
    /// </summary>
    public class OrderActivityPagerAdapter : FragmentPagerAdapter
    {
        #region Events

        /// <summary>
        /// Raised after a save succeeds. The argument is false when the user chose to keep working
        /// after seeing warnings, and true when the activity may close.
        /// </summary>
        public event EventHandler<OrderSavedEventArgs> OrderSaved;
        protected virtual void OnOrderSaved(bool activityCouldBeFinished)
        {
            OrderSaved?.Invoke(this, new OrderSavedEventArgs(activityCouldBeFinished));
        }

        public class OrderSavedEventArgs
        {
            public OrderSavedEventArgs(bool activityCouldBeFinished)
            {
                ActivityCouldBeFinished = activityCouldBeFinished;
            }

            public bool ActivityCouldBeFinished { get; }
        }

        /// <summary>
        /// Raised only after a cancel has been stored, and only from the callback of the success
        /// notification.
        /// </summary>
        public event EventHandler OrderCanceled;
        protected virtual void OnOrderCanceled()
        {
            OrderCanceled?.Invoke(this, EventArgs.Empty);
        }

        #endregion

        #region Properties

        AppCompatActivity Activity { get; set; }

        private CUS.Customer Customer { get; set; }

        private long? IdVisit { get; set; }

        private long? IdSelectedAsmPushPromotionId { get; set; }

        List<PRD.ProductCache> _productList;
        /// <summary>
        /// Created on first read, so callers get an empty list rather than null.
        /// </summary>
        private List<PRD.ProductCache> ProductList
        {
            get
            {
                if (_productList == null)
                {
                    _productList = new List<PRD.ProductCache>();
                }
                return _productList;
            }
        }

        private int SelectedRewardID { get; set; }
        #endregion

        #region Lazy loaded properties 

        long? _idOrder;
        /// <summary>
        /// Assigning a value, even the same id, drops the cached order and customer balance. The
        /// next read of Order or CustomerBalance then loads them again for the new id.
        /// </summary>
        private long? IdOrder
        {
            get { return _idOrder; }
            set
            {
                _idOrder = value;
                _order = null;
                _customerBalance = null;
            }
        }

        ORD.Order _order;
        /// <summary>
        /// With an id set, the order is loaded by that id. If the loaded object has no IdOrder, a
        /// new empty order is used instead. Without an id, a new empty order is always built. The
        /// result is cached until IdOrder is assigned again.
        /// </summary>
        public ORD.Order Order
        {
            get
            {
                if (_order == null)
                {
                    if (IdOrder.HasValue)
                    {
                        ORD.Order order = new ORD.Order(IdOrder);
                        _order = (order.IdOrder.HasValue ? order : CreateEmptyOrder());
                    }
                    else
                    {
                        _order = CreateEmptyOrder();
                    }
                }
                return _order;
            }
        }

        STO.CustomerBalance _customerBalance;
        /// <summary>
        /// Looked up by customer rather than by order. If none is found, a new empty balance dated
        /// today is used. Customer must be set before the first read; the constructor sets it
        /// before any read.
        /// </summary>
        public STO.CustomerBalance CustomerBalance
        {
            get
            {
                if (_customerBalance == null)
                {
                    _customerBalance = STO.CustomerBalance.RetrieveByCustomer(Customer.IdCustomer) ?? CreateEmptyCustomerBalance();
                }
                return _customerBalance;
            }
        }

        #endregion

        #region Fragments

        /// <summary>
        /// Holds one entry for each page. Count, GetItem and GetPageTitleFormatted all depend on
        /// every enum value being present.
        /// </summary>
        public Dictionary<OrderFragments, OrderFragmentHolder> Fragments { get; }

        public enum OrderFragments
        {
            OrderInfo,
            OrderProducts,
            OrderPromotions,
            OrderBasket
        }

        /// <summary>
        /// tvBadge stays null until some other code assigns it. RefreshBasketBadge does nothing
        /// while it is null.
        /// </summary>
        public class OrderFragmentHolder
        {
            public string Title { get; set; }
            public int Icon { get; set; }
            public Android.Support.V4.App.Fragment Fragment { get; set; }
            public TextView tvBadge { get; set; }
        }

        private OrderInfoFragment InfoFragment { get; set; }

        private OrderProductFragment ProductFragment { get; set; }

        private OrderPromotionFragment PromotionFragment { get; set; }

        private OrderBasketFragment BasketFragment { get; set; }

        #endregion

        /// <summary>
        /// Fields are set before the fragments are built, because the lazy Order and
        /// CustomerBalance read Customer, IdVisit and IdSelectedAsmPushPromotionId. IdOrder is
        /// assigned only when an id was passed in.
        /// </summary>
        public OrderActivityPagerAdapter(FragmentManager fm, AppCompatActivity activity, CUS.Customer customer, long? idVisit, long? idOrderOpened, long? idSelectedAsmPushPromotionId) : base(fm)
        {
            #region properties initialization
            Activity = activity;
            Customer = customer;
            IdVisit = idVisit;
            IdSelectedAsmPushPromotionId = idSelectedAsmPushPromotionId;
            if (idOrderOpened.HasValue)
            {
                IdOrder = idOrderOpened;
            }
            #endregion

            #region fragment initialization

            InfoFragment = new OrderInfoFragment(Customer, IdVisit);
            ProductFragment = new OrderProductFragment(Customer, IdVisit);
            PromotionFragment = new OrderPromotionFragment();
            BasketFragment = new OrderBasketFragment(Customer, IdVisit);

            // Each FragmentReady handler hands the order to its fragment only once that fragment
            // reports it is ready. Order is read at that moment, so the fragment receives whatever
            // order is current then.
            InfoFragment.FragmentReady += (s, e) => InfoFragment.SetOrder(Order);
            InfoFragment.OrderSelected += InfoFragment_OrderSelected;
            InfoFragment.ContractSelected += InfoFragment_ContractSelected;
            InfoFragment.CopiedOrderSelected += InfoFragment_CopiedOrderSelected;

            // Product changes from the product page and from the basket share one handler, so both
            // pages edit the order in the same way.
            ProductFragment.FragmentReady += (s, e) => ProductFragment.SetOrderAndCustomerBalance(Order, CustomerBalance);
            ProductFragment.ProductChanged += (s, e) => HandleProductChanged(e);
            ProductFragment.RecommendedProductsRequested += ProductFragment_RecommendedProductsRequested;

            PromotionFragment.FragmentReady += (s, e) => PromotionFragment.SetOrder(Order);
            PromotionFragment.PromotionChanged += (s, e) => DoAllCalculationsAndRefreshFragments();
            PromotionFragment.FreeProductSelected += PromotionFragment_FreeProductSelected;

            BasketFragment.FragmentReady += (s, e) => BasketFragment.SetOrder(Order);
            BasketFragment.FragmentContentChanged += (s, e) => RefreshBasketBadge();
            BasketFragment.ProductChanged += (s, e) => HandleProductChanged(e);
            // Save, postpone and cancel are not attached directly. Each handler is wrapped in its
            // own SingleEventTrigger and attached through its Trigger method.
            BasketFragment.SaveRequested += new SingleEventTrigger(BasketFragment_SaveRequested).Trigger;
            BasketFragment.PostponeRequested += new SingleEventTrigger(BasketFragment_PostponeRequested).Trigger;
            BasketFragment.CancelRequested += new SingleEventTrigger(BasketFragment_CancelRequested).Trigger;

            // Entries are added in enum order. Titles come from the activity's string resources.
            Fragments = new Dictionary<OrderFragments, OrderFragmentHolder>
            {
                { OrderFragments.OrderInfo, new OrderFragmentHolder { Title = activity.Resources.GetString(Resource.String.tOrderTypeSelectActivityOrderInformation), Icon = Resource.Drawable.icon_order_info,Fragment=InfoFragment} },
                { OrderFragments.OrderProducts, new OrderFragmentHolder { Title = activity.Resources.GetString(Resource.String.tOrderTypeOrderTaking), Icon = Resource.Drawable.icon_order_product_asm,Fragment=ProductFragment} },
                { OrderFragments.OrderPromotions, new OrderFragmentHolder() { Title = activity.Resources.GetString(Resource.String.tOrderTypeSelectActivityOrderPromotions), Icon = Resource.Drawable.icon_order_promo_asm,Fragment=PromotionFragment } },
                { OrderFragments.OrderBasket, new OrderFragmentHolder{ Title = activity.Resources.GetString(Resource.String.tOrderTypeSelectActivityOrderBasket), Icon = Resource.Drawable.icon_order_basket,Fragment=BasketFragment } }
            };
            #endregion

            // Reads Order.IdRoute, so the order is already loaded or built while the adapter is
            // being constructed.
            RefreshCachedFavorites();
        }

        /// <summary>
        /// Writes the customer's favourite data onto every cached product. A product matched by id
        /// in the favourites gets FlFavorite true plus that favourite's quantity and unit. For
        /// example, a favourite with quantity 5 gives MtFavoriteQuantity 5. An unmatched product
        /// gets false and nulls. FlFavoriteAlreadySold is true when the product id appears in the
        /// highlights for the order's route. If a product has several favourite entries, the first
        /// one wins.
        /// </summary>
        private void RefreshCachedFavorites()
        {
            List<PRD.FavoriteDetailSummary> fps = Customer.FavoriteProducts;
            List<long?> fhs = Customer.GetFavoriteHighlights(Order.IdRoute);

            foreach (PRD.ProductCache product in PRD.ProductCache.RetrieveAll())
            {
                PRD.FavoriteDetailSummary fp = fps.FirstOrDefault(fp => fp.IdProduct.Equals(product.IdProduct));
                product.FlFavorite = fp != null;
                product.MtFavoriteQuantity = fp?.MtQuantity;
                product.IdFavoriteUnit = fp?.IdUnit;
                product.FlFavoriteAlreadySold = fhs.Any(fh => fh.Equals(product.IdProduct));
            }
        }

        #region FragmentAdapter methods

        public override int Count => Fragments.Count;

        /// <summary>
        /// A position outside the four enum values has no dictionary entry and throws
        /// KeyNotFoundException.
        /// </summary>
        public override global::Android.Support.V4.App.Fragment GetItem(int position)
        {
            return Fragments[(OrderFragments)position].Fragment;
        }

        /// <summary>
        /// The title is converted to a Java char sequence, because the Android pager API expects
        /// that type.
        /// </summary>
        public override ICharSequence GetPageTitleFormatted(int position)
        {
            return Fragments[(OrderFragments)position].Title.ToJavaString();
        }

        #endregion

        #region Fragments events

        /// <summary>
        /// Reloads the whole adapter state for the chosen order id.
        /// </summary>
        void InfoFragment_OrderSelected(object sender, long? e)
        {
            Retrieve(e);
        }

        /// <summary>
        /// After details outside the contract are removed, the recalculation refreshes product
        /// rows. The order is then handed again to the info and product pages so that they pick up
        /// the changed contract and balance.
        /// </summary>
        void InfoFragment_ContractSelected(object sender, CUS.ContractCustomer e)
        {
            Order.RemoveOrderDetailsNotBelongToContract();
            DoAllCalculationsAndRefreshFragments();
            InfoFragment.SetOrder(Order);
            ProductFragment.SetOrderAndCustomerBalance(Order, CustomerBalance);
        }

        void InfoFragment_CopiedOrderSelected(object sender, ORD.CopiedOrder e)
        {
            CopyDetailsIntoTheCurrentOrder(e);
        }

        void ProductFragment_RecommendedProductsRequested(object sender, CUS.OrderRecommendationType e)
        {
            AddRecommendations(e);
        }

        /// <summary>
        /// The chosen free product is added as a detail first. The full recalculation then prices
        /// it and reruns the promotions.
        /// </summary>
        private void PromotionFragment_FreeProductSelected(object sender, FreeProductSelectedEventArgs e)
        {
            ORD.OrderManager.AddFreeOptionAsOrderDetail(Order, e.FreeProductOption, e.IdProductSelected, e.MtEnteredQuantity);
            DoAllCalculationsAndRefreshFragments();
        }

        /// <summary>
        /// A normal save. The postpone handler below differs only in passing true, which sets
        /// FlPostponed on the saved copy.
        /// </summary>
        void BasketFragment_SaveRequested(object sender, System.EventArgs e)
        {
            SaveOrderAndCustomerBalance(false);
        }

        private void BasketFragment_PostponeRequested(object sender, EventArgs e)
        {
            SaveOrderAndCustomerBalance(true);
        }

        /// <summary>
        /// CancelOrder runs only after the user confirms the question dialog.
        /// </summary>
        private void BasketFragment_CancelRequested(object sender, EventArgs e)
        {
            ControlUtils.ConfirmShow(Activity, Resource.String.tOrderCancelConfirmQuestion, Resource.String.tConfirm, () =>
            {
                CancelOrder();
            });
        }

        #endregion

        #region Basic CRUD

        /// <summary>
        /// Builds a new order for the current agent, customer and visit. The order is billed to the
        /// first payer when the customer has payers and none of them is an OY_CS account; otherwise
        /// it is billed to the customer itself. For example, payers [A normal, B OY_CS] mean the
        /// customer is billed. The order type is ASM when a push promotion was selected and TT
        /// otherwise. Tax-inclusive unit prices are never used for ASM orders.
        /// </summary>
        private ORD.Order CreateEmptyOrder()
        {
            List<CUS.Customer> payers = Customer.CustomerPayers.Select(p => CUS.Customer.GetInstance(p.IdCustomerMain)).ToList();
            bool isCsPayer = payers.Any(p => p.AccountType == CUS.AccountTypes.OY_CS);

            ORD.Order order = new ORD.Order();
            order.IdAgent = Global.Agent.IdAgent;
            order.IdRoute = Global.Agent.IdRoute;
            order.IdSalesOrg = Global.Agent.IdSalesOrg;
            order.IdDealer = Customer.IdDealer;
            order.IdCustomerDelivery = Customer.IdCustomer;
            order.IdAddressDelivery = Customer.IdCustomerAddress;
            order.IdCustomer = (payers.Any() && !isCsPayer ? payers.First().IdCustomer : Customer.IdCustomer);
            order.OrderStatus = ORD.OrderStatuses.Valid;
            order.IdVisit = IdVisit;
            order.IdWarehouse = Customer.IdWarehouse;
            order.DtOrder = DateTime.Now;
            // The shipment date defaults to the next working date. CheckShipmentDate later rejects
            // any date before today.
            order.DtShipment = ControlUtils.GetNextWorkingDate();
            order.FlDiscountNotSpread = !Customer.FlDistributeFreeGoods;
            order.OrderType = IdSelectedAsmPushPromotionId.HasValue ? ORD.OrderTypes.ASM : ORD.OrderTypes.TT;
            order.IdAsmPushPromotion = IdSelectedAsmPushPromotionId;
            order.FlUnitPriceIncludeTax = order.OrderType != ORD.OrderTypes.ASM && (Customer.Dealer.FlUnitPriceIncludeTax || (Customer.IsDirectCustomer && Customer.DsTaxClassification == "1"));

            //validate contract
            List<CUS.ContractCustomer> cs = Customer.GetValidContractCustomers(order.DtOrder);
            // A contract is preselected only when exactly one valid contract exists on the order
            // date. With none or several, IdContract stays empty, and CheckContract then demands a
            // choice if any valid contract exists. The default payment type is taken from the
            // preselected contract.
            if (cs.Count == 1)
            {
                CUS.ContractCustomer c = cs.First();

                order.IdContract = c.IdContract;
                order.IdContractCustomer = c.IdContractCustomer;

                //initiate default payment type of associated contract
                ORD.AvailablePaymentTypeHolder holder = ORD.OrderManager.GetPaymentTypes(c);
                order.IdPaymentType = holder.DefaultPaymentType;
            }
            //end of validate contract

            order.VrFlSent = false;
            return order;
        }

        /// <summary>
        /// Every new detail gets a fresh GUID as its process number. ASM orders get FREE details;
        /// all other order types get NORMAL ones. Reading Order here can trigger the lazy load.
        /// </summary>
        private ORD.OrderDetail CreateEmptyOrderDetail()
        {
            // Create empty order detail
            ORD.OrderDetail orderDetail = new ORD.OrderDetail();

            orderDetail.Valid = true;
            orderDetail.DsProcessNo = Guid.NewGuid().ToString();

            if (Order.OrderType == ORD.OrderTypes.ASM)
            {
                orderDetail.OrderDetailType = ORD.OrderDetailTypes.FREE;
            }
            else
            {
                orderDetail.OrderDetailType = ORD.OrderDetailTypes.NORMAL;
            }

            return orderDetail;

        }

        /// <summary>
        /// The counting date is today's date with no time part. The balance starts out unsent.
        /// </summary>
        private STO.CustomerBalance CreateEmptyCustomerBalance()
        {
            return new STO.CustomerBalance
            {
                IdRoute = Global.Agent.IdRoute,
                IdDealer = Customer.IdDealer,
                IdCustomer = Customer.IdCustomer,
                DtCounting = DateTime.Today,
                IdVisit = IdVisit,
                VrFlSent = false
            };
        }

        private STO.CustomerBalanceDetail CreateEmptyCustomerBalanceDetail()
        {
            return new STO.CustomerBalanceDetail { Valid = true };
        }

        /// <summary>
        /// IdOrder is assigned first so that the cached order and balance are cleared. Selected
        /// promotion options are rebuilt from the stored details before any page sees the order.
        /// Every page is then given the new order, and everything is recalculated. A null id
        /// produces a new empty order.
        /// </summary>
        private void Retrieve(long? idOrder)
        {
            IdOrder = idOrder;

            LoadSelectedOptionsFromDetails();

            InfoFragment.SetOrder(Order);
            ProductFragment.SetOrderAndCustomerBalance(Order, CustomerBalance);
            PromotionFragment.SetOrder(Order);
            BasketFragment.SetOrder(Order);

            DoAllCalculationsAndRefreshFragments();
        }

        #endregion

        /// <summary>
        /// Rebuilds the order's selected promotion options from the promotions on its valid
        /// details. Only valid promotions count, and one option is kept per distinct
        /// promotion/rule/reward triple. For example, two details that both carry promotion 7, rule
        /// 3, reward 9 give a single option. The old list is cleared and the new one added.
        /// </summary>
        private void LoadSelectedOptionsFromDetails()
        {
            List<PRM.PromoSelectedOptions> options =
                Order.OrderDetails
                     .Where(d => d.Valid)
                     .SelectMany(d => d.Promotions).Where(p => p.Valid)
                     .GroupBy(p => new { p.IdPromotion, p.IdPromotionRule, p.IdPromotionReward })
                     .Select(g => new PRM.PromoSelectedOptions { IdPromotion = g.Key.IdPromotion, IdPromotionRule = g.Key.IdPromotionRule, IdPromotionReward = g.Key.IdPromotionReward })
                     .ToList();

            Order.SelectedOptions.Clear();
            Order.SelectedOptions.AddRange(options);
        }

        /// <summary>
        /// Prices one detail from the customer's price for the order's contract, product and unit,
        /// then recalculates all of the order's details. The product must have a unit whose IdUnit
        /// matches the detail's unit, because First throws otherwise.
        /// </summary>
        private void FillOrderDetail(ORD.OrderDetail orderDetail)
        {
            PRD.ProductCache product = orderDetail.ProductCache;
            PRD.ProductUnit productUnit = product.Units.Where(e => e.IdUnit == orderDetail.IdUnit).First();

            #region retrieve customer price

            CUS.PriceHolder holder = Customer.RetrieveSingleCustomerPrice(Order.Contract, product.IdProduct, orderDetail.IdUnit);

            #endregion
            orderDetail.OrderDetailStatus = ORD.OrderStatuses.Valid;
            orderDetail.VrProductType = product.ProductType;
            orderDetail.MtQuantityBilled = 0;
            orderDetail.MtQuantityShipped = 0;
            // The customer discount rate is fixed at 0, so both discount amounts and the discount
            // totals below come out as 0, and net price equals gross.
            orderDetail.MtDiscountCustomerRate = 0;
            // If no price holder is found, unit prices and tax rate become null. The gross amounts
            // then evaluate to 0 through GetValueOrDefault.
            orderDetail.MtPriceUnit = holder?.MtPrice;
            orderDetail.MtPriceUnitWithVat = holder?.MtPriceWithVat;
            // Weights scale with quantity. If the quantity or the unit weight is null, the
            // nullable arithmetic yields null.
            orderDetail.MtWeightNet = orderDetail.MtQuantity * productUnit.MtWeightNet;
            orderDetail.MtWeightGross = orderDetail.MtQuantity * productUnit.MtWeightGross;
            orderDetail.MtTaxRate = holder?.MtTaxRate;
            orderDetail.VrDsProduct = product.DsProduct;
            orderDetail.VrDsProductNo = product.DsProductNo;
            // Gross is unit price times quantity. For example, 12.50 × 4 gives 50, and with the 0
            // discount below the net price is also 50.
            orderDetail.MtPriceGross = orderDetail.MtPriceUnit.GetValueOrDefault() * orderDetail.MtQuantity.GetValueOrDefault();
            orderDetail.MtPriceGrossWithVat = orderDetail.MtPriceUnitWithVat.GetValueOrDefault() * orderDetail.MtQuantity.GetValueOrDefault();
            // Discount is gross times rate divided by 100, rounded to two decimals. For example,
            // 50 at rate 10 gives 5.00; at the fixed rate 0 it is always 0.
            orderDetail.MtDiscountCustomer = Math.Round(orderDetail.MtPriceGross.GetValueOrDefault() * orderDetail.MtDiscountCustomerRate.GetValueOrDefault() / 100, 2);
            orderDetail.MtDiscountCustomerWithVat = Math.Round(orderDetail.MtPriceGrossWithVat.GetValueOrDefault() * orderDetail.MtDiscountCustomerRate.GetValueOrDefault() / 100, 2);
            orderDetail.MtDiscountTotal = orderDetail.MtDiscountCustomer.GetValueOrDefault();
            orderDetail.MtDiscountTotalWithVat = orderDetail.MtDiscountCustomerWithVat.GetValueOrDefault();
            orderDetail.MtPriceNet = orderDetail.MtPriceGross.GetValueOrDefault() - orderDetail.MtDiscountTotal.GetValueOrDefault();

            ORD.Order.CalculateOrderDetails(Order.OrderDetails, false);
        }

        /// <summary>
        /// Free-product and discount options are cleared first so that the engine's results
        /// replace, rather than add to, the options from the last run. Promotions whose type is
        /// flagged constant are not passed to the engine.
        /// </summary>
        private void CallPromo()
        {
            Order.FreeProductOptions.Clear();
            Order.DiscountOptions.Clear();
            List<PRM.Promotion> promotions = Customer.SuitablePromotions.Where(p => !p.PromotionType.FlConstant).ToList();
            ORD.OrderManager.CalculateOrders(Order, promotions);
        }

        /// <summary>
        /// Copies notes and lines from a chosen earlier order. Only products found in the order's
        /// product filter are copied. For each one, an existing valid NORMAL detail for that
        /// product is overwritten with the copied unit and quantity; otherwise a new detail is
        /// appended. For example, if the copied order has P1 and P2 but the filter holds only P1,
        /// just P1 is copied. The notes are overwritten even when no product is copied.
        /// </summary>
        private void CopyDetailsIntoTheCurrentOrder(ORD.CopiedOrder copiedOrder)
        {
            bool atLeastOneProductCopied = false;

            HashSet<long?> idProductsInProductFilter = Order.ProductFilter.Products.Select(p => p.IdProduct).ToHashSet();
            Order.DsNote = copiedOrder.DsNote;
            Order.DsNote2 = copiedOrder.DsNote2;
            foreach (ORD.CopiedOrderDetail copiedDetail in copiedOrder.CopiedOrderDetails)
            {
                if (idProductsInProductFilter.Contains(copiedDetail.IdProduct))
                {
                    // might be null, in that case we need to create a new order detail
                    ORD.OrderDetail orderDetail = Order.OrderDetails.FirstOrDefault
                        (
                            d => d.Valid
                                && d.IdProduct.Equals(copiedDetail.IdProduct)
                                && (d.OrderDetailType == ORD.OrderDetailTypes.NORMAL)
                        );

                    if (orderDetail == null)
                    {
                        orderDetail = CreateEmptyOrderDetail();
                        Order.OrderDetails.Add(orderDetail);
                    }

                    orderDetail.IdProduct = copiedDetail.IdProduct;
                    orderDetail.IdUnit = copiedDetail.IdUnit;
                    orderDetail.MtQuantity = copiedDetail.MtQuantity;

                    FillOrderDetail(orderDetail);
                    atLeastOneProductCopied = true;
                }
            }

            // The info page is handed the order again because its notes changed. The recalculation
            // then refreshes the other pages.
            if (atLeastOneProductCopied)
            {
                InfoFragment.SetOrder(Order);
                DoAllCalculationsAndRefreshFragments();
                ControlUtils.NotificationShow(Activity, string.Format(Activity.Resources.GetString(Resource.String.rOrderCopyConfirmNotification), copiedOrder.DsDescription), Resource.String.tInfo);
            }
            else
            {
                ControlUtils.NotificationShow(Activity, Activity.Resources.GetString(Resource.String.eOrderCopyConfirmNotification), Resource.String.tNotification);
            }
        }

        /// <summary>
        /// Counts the valid details and shows that number on the basket tab badge, or hides the
        /// badge when the count is zero. For example, 3 valid details show "3" with a fade-in, and
        /// 0 hides it with a fade-out.
        /// </summary>
        private void RefreshBasketBadge()
        {
            TextView badge = Fragments[OrderFragments.OrderBasket].tvBadge;
            if (badge != null)
            {
                int count = Order.OrderDetails.Where(d => d.Valid).Count();
                badge.Visibility = count > 0 ? ViewStates.Visible : ViewStates.Gone;
                badge.Text = count.ToString();
                badge.StartAnimation(AnimationUtils.LoadAnimation(this.Activity, count > 0 ? Android.Resource.Animation.FadeIn : Android.Resource.Animation.FadeOut));
            }
        }

        /// <summary>
        /// Runs every validator on the copies and collects all messages, so the user sees every
        /// problem at once in a single warning, one per line. Returns true only when no validator
        /// added a message.
        /// </summary>
        private bool Check(ORD.Order copyOrder, STO.CustomerBalance copyCustomerBalance)
        {
            List<string> errors = new List<string>();

            CheckOrderAndCustomerBalance(copyOrder, copyCustomerBalance, errors);
            CheckMandatoryPromotions(copyOrder, errors);
            CheckAttributes(copyOrder, errors);
            CheckShipmentDate(copyOrder, errors);
            CheckContract(copyOrder, errors);
            CheckPaymentType(copyOrder, errors);
            CheckDublicatePromotions(copyOrder, errors);

            if (errors.Any())
            {
                ControlUtils.NotificationShow(Activity, string.Join("\n", errors), Resource.String.tWarning);
            }

            return !errors.Any();
        }

        /// <summary>
        /// Applies only to dealers of type TSH_ASM. A valid detail holding more than one valid
        /// promotion with type id 10 adds the duplicate-promotion error. alreadyAdded keeps it to
        /// one message even when several details qualify.
        /// </summary>
        private void CheckDublicatePromotions(ORD.Order copyOrder, List<string> errors)
        {
            CUS.Dealer d = CUS.Dealer.GetInstance(copyOrder.IdDealer);
            if (d.DealerType == CUS.DealerTypes.TSH_ASM)
            {
                bool alreadyAdded = false;
                foreach (ORD.OrderDetail od in copyOrder.OrderDetails.Where(o => o.Valid))
                {
                    var pcnt = od.Promotions.Where(x => x.Valid && x.IdPromotionType == 10).Count();
                    if (pcnt > 1 && !alreadyAdded)
                    {
                        alreadyAdded = true;
                        errors.Add(Activity.Resources.GetString(Resource.String.eOrderTaking_ActiveDuplicatePromotion));
                    }
                }
            }
        }

        private void CheckOrderAndCustomerBalance(ORD.Order copyOrder, STO.CustomerBalance copyCustomerBalance, List<string> errors)
        {
            // Fails only when neither the order nor the stock count has a valid line. A stock
            // count alone is enough to pass this check.
            if (!copyOrder.OrderDetails.Any(d => d.Valid))
            {
                if (!copyCustomerBalance.Details.Any(d => d.Valid))
                {
                    errors.Add(Activity.Resources.GetString(Resource.String.eOrderTakingNoProductEntered));
                }
            }
        }

        private void CheckMandatoryPromotions(ORD.Order copyOrder, List<string> errors)
        {
            // Any free-product or discount option still in Mandatory mode after the engine ran
            // adds one error, whichever list it is in.
            var lastAcceptedFreeProductOption = copyOrder.FreeProductOptions.Where(fpo => fpo.ApplicationMode == PRM.ApplicationModes.Mandatory);
            var lastAcceptedDiscountOption = copyOrder.DiscountOptions.Where(dio => dio.ApplicationMode == PRM.ApplicationModes.Mandatory);

            if (lastAcceptedFreeProductOption.Any() || lastAcceptedDiscountOption.Any())
            {
                errors.Add(Activity.Resources.GetString(Resource.String.eOrderTaking_ComplustoryPromotion));
            }
        }

        /// <summary>
        /// Checks group codes 1 to 4 against the dealer's default group code title, and is skipped
        /// when the dealer has no such title. The loop index counts from 0, so iterator turns it
        /// into the 1-based number that the title, the order and the message all use.
        /// </summary>
        private void CheckAttributes(ORD.Order copyOrder, List<string> errors)
        {
            ORD.GroupCodeTitle groupCodeTitle = ORD.GroupCodeTitle.GetDefaultInstance(Customer.IdDealer);

            if (groupCodeTitle != null)
            {
                for (int i = 0; i < 4; i++)
                {
                    int iterator = i + 1;

                    if (groupCodeTitle.IsGroupCodeMandatory(iterator))
                    {
                        long? idGroupCode = copyOrder.IdGroupCode(iterator);
                        if (!idGroupCode.HasValue)
                        {
                            errors.Add(string.Format(Activity.Resources.GetString(Resource.String.rGroupCodeSelectShort), iterator));
                        }
                    }
                }
            }
        }

        private void CheckShipmentDate(ORD.Order copyOrder, List<string> errors)
        {
            // A missing shipment date becomes DateTime.MinValue, which is before today, so a null
            // date also fails.
            if (copyOrder.DtShipment.GetValueOrDefault() < DateTime.Today)
            {
                errors.Add(Activity.Resources.GetString(Resource.String.eOrderShipmentDtLTToday));
            }
        }

        private void CheckContract(ORD.Order copyOrder, List<string> errors)
        {
            // A contract is required whenever the delivery customer has any valid contract on the
            // order date.
            if (copyOrder.CustomerDelivery.GetValidContractCustomers(Order.DtOrder).Any())
            {
                if (!copyOrder.IdContract.HasValue)
                {
                    errors.Add(Activity.Resources.GetString(Resource.String.eOrderSelectMandatoryContract));
                }
            }
        }

        private void CheckPaymentType(ORD.Order copyOrder, List<string> errors)
        {
            // Payment type is mandatory only when the user's company equals the single company
            // value compared here.
            if (Global.User.Company == CUS.Companies.CITY)
            {
                if (!copyOrder.IdPaymentType.HasValue)
                {
                    errors.Add(Activity.Resources.GetString(Resource.String.eOrderSelectMandatoryPaymentType));
                }
            }
        }

        /// <summary>
        /// Returns false when the order is over the credit or cash limit, so the caller skips its
        /// own save. For cash orders, a limit of 0 or none disables the check; with limit 1000, a
        /// total of 1200 fails and shows a warning. For invoice orders, the credit record for the
        /// contract's credit control area is looked up on the delivery customer first and then on
        /// the billed customer. Payment types other than Cash and Invoice, and invoice orders with
        /// no matching credit record, pass.
        /// </summary>
        private bool CheckCreditLimit(ORD.Order copyOrder, STO.CustomerBalance copyCustomerBalance)
        {
            bool creditChecked = true;

            if (copyOrder.PaymentType == ACC.PaymentTypes.Cash)
            {
                long cashOrderLimit = Global.Parameters.MtCashOrderLimit.GetValueOrDefault();
                if (cashOrderLimit > 0)
                {
                    if (copyOrder.MtTotalAmount.GetValueOrDefault() > cashOrderLimit)
                    {
                        creditChecked = false;
                        ControlUtils.NotificationShow(Activity, string.Format(Activity.Resources.GetString(Resource.String.eOrderTakingCashCustomerLimitExceeded), cashOrderLimit), Resource.String.tWarning);
                    }
                }
            }
            else if (copyOrder.PaymentType == ACC.PaymentTypes.Invoice)
            {
                CUS.CustomerCredit cc = copyOrder.CustomerDelivery.CustomerCredits.FirstOrDefault(cc => string.Equals(cc.DsCreditControlArea, copyOrder.Contract.DsCreditControlArea));

                if (cc == null)
                {
                    cc = copyOrder.Customer.CustomerCredits.FirstOrDefault(cc => string.Equals(cc.DsCreditControlArea, copyOrder.Contract.DsCreditControlArea));
                }

                if (cc != null)
                {
                    decimal orderAmount = copyOrder.MtTotalAmount.GetValueOrDefault();
                    // Available credit is the limit minus the exposure. For example, limit 5000
                    // with exposure 4200 leaves 800, so a 900 order fails.
                    decimal limit = cc.MtCreditLimit.GetValueOrDefault() - cc.MtExposure.GetValueOrDefault();
                    if (orderAmount > limit)
                    {
                        creditChecked = false;

                        // Even though the method returns false, this confirmation lets the user
                        // save anyway. That save uses the same copies and the same result handling
                        // as the normal path.
                        ControlUtils.ConfirmShow(Activity, Activity.Resources.GetString(Resource.String.eOrderCreditLimitExceeded), () =>
                        {
                            ORD.OrderManager.SaveResult saveResult = ORD.OrderManager.OrderAndCustomerBalanceSave(copyOrder, copyCustomerBalance);
                            if (saveResult.IsTransactionOk)
                            {
                                ShowOrderWarningsAfterSave(copyOrder, saveResult);
                            }
                            else
                            {
                                ControlUtils.NotificationShow(Activity, copyOrder.GetErrorText(), Resource.String.tWarning);
                            }
                        });
                    }
                }
            }

            return creditChecked;
        }

        /// <summary>
        /// Validates and saves copies, so the live order that the pages show is not changed by the
        /// save preparation. A new order gets the current time as its order date at save time; an
        /// already stored order keeps its date. Because of the &amp;&amp; short-circuit, the
        /// credit-limit check and its dialog run only after every other check has passed.
        /// </summary>
        private void SaveOrderAndCustomerBalance(bool isPostponedOrder)
        {
            ORD.Order copyOrder = Order.GetCopy<ORD.Order>();
            STO.CustomerBalance copyCustomerBalance = CustomerBalance.GetCopy<STO.CustomerBalance>();

            copyOrder.FlPostponed = isPostponedOrder;
            copyOrder.DtOrder = copyOrder.IdOrder.HasValue ? copyOrder.DtOrder : DateTime.Now;

            // The info page writes its edited header fields into the copy before validation, so
            // the checks see the user's latest header input.
            InfoFragment.PrepareOrderToSave(copyOrder);

            if (Check(copyOrder, copyCustomerBalance) && CheckCreditLimit(copyOrder, copyCustomerBalance))
            {
                ORD.OrderManager.SaveResult saveResult = ORD.OrderManager.OrderAndCustomerBalanceSave(copyOrder, copyCustomerBalance);
                if (saveResult.IsTransactionOk)
                {
                    ShowOrderWarningsAfterSave(copyOrder, saveResult);
                }
                else
                {
                    ControlUtils.NotificationShow(Activity, copyOrder.GetErrorText(), Resource.String.tWarning);
                }
            }
        }

        /// <summary>
        /// Gathers the order's own warnings, plus one notice each when Preferable free-product or
        /// discount options remain. It then picks a success message from which parts were stored. A
        /// postponed order always uses the postponed message.
        /// </summary>
        private void ShowOrderWarningsAfterSave(ORD.Order copyOrder, ORD.OrderManager.SaveResult saveResult)
        {
            List<string> warnings = new List<string>();

            warnings.AddRange(copyOrder.Warnings);

            if (copyOrder.FreeProductOptions.Any(fpo => fpo.ApplicationMode == PRM.ApplicationModes.Preferable))
            {
                warnings.Add(ControlUtils.GlobalContext.Resources.GetString(Resource.String.wordWantedFreeProductPromotionWarningCannotFullyApplied));
            }

            if (copyOrder.DiscountOptions.Any(dio => dio.ApplicationMode == PRM.ApplicationModes.Preferable))
            {
                warnings.Add(ControlUtils.GlobalContext.Resources.GetString(Resource.String.wordWantedDiscountPromotionWarningCannotFullyApplied));
            }

            int msgId = 0;
            if (saveResult.IsOrderSave && !saveResult.IsCustomerBalanceSave)
            {
                msgId = Resource.String.iOrderSavedCBNotSaved;
            }
            if (!saveResult.IsOrderSave && saveResult.IsCustomerBalanceSave)
            {
                msgId = Resource.String.iCBSavedOrderNotSaved;
            }
            if (saveResult.IsOrderSave && saveResult.IsCustomerBalanceSave)
            {
                msgId = Resource.String.iCBSavedOrderSaved;
            }

            int saveSuccessResource = copyOrder.FlPostponed ? Resource.String.iOrderSavePostponedSuccess : msgId;

            // When there are warnings, the user chooses. The first action keeps the screen open,
            // reports OrderSaved(false) and reloads the order by the copy's id. The second reports
            // OrderSaved(true) so the activity may close.
            if (warnings.Any())
            {
                ControlUtils.ConfirmShow(Activity, string.Join("\n", warnings), Resource.String.tNotification, () =>
                {
                    // keep working hide orderdone
                    ControlUtils.ShowToast(Activity, saveSuccessResource);

                    OnOrderSaved(false);
                    Retrieve(copyOrder.IdOrder);
                }, () =>
                {
                    // save success, close form , show orderdone
                    ControlUtils.ShowToast(Activity, saveSuccessResource);

                    OnOrderSaved(true);
                });
            }
            else
            {
                ControlUtils.ShowToast(Activity, saveSuccessResource);

                OnOrderSaved(true);
            }
        }

        /// <summary>
        /// Loads the stored order by id instead of using the live, edited one. It marks that order
        /// deleted, not postponed and unsent, then saves it. OrderCanceled is raised from the
        /// success notification's callback.
        /// </summary>
        private void CancelOrder()
        {
            ORD.Order copyOrder = ORD.Order.GetInstance(Order.IdOrder);
            copyOrder.OrderStatus = ORD.OrderStatuses.Deleted;
            copyOrder.FlPostponed = false;
            copyOrder.VrFlSent = false;

            if (ORD.OrderManager.OrderSave(copyOrder))
            {
                ControlUtils.NotificationShow(Activity, Resource.String.tOrderCancelSuccessNotification, Resource.String.tInfo, () => { OnOrderCanceled(); });
            }
            else
            {
                ControlUtils.NotificationShow(Activity, copyOrder.GetErrorText(), Resource.String.tWarning);
            }
        }

        /// <summary>
        /// The order detail is updated before the stock count, and the recalculation then refreshes
        /// only the changed product's row.
        /// </summary>
        private void HandleProductChanged(ProductChangedEventArgs e)
        {
            HandleOrderDetailChanged(e.ProductEntryItem, e.RelatedOrderDetail);
            HandleCustomerBalanceChanged(e.ProductEntryItem, e.RelatedCustomerBalanceDetail);

            DoAllCalculationsAndRefreshFragments(e.ProductEntryItem.Product);
        }

        /// <summary>
        /// The promotion engine runs only for TT orders; other types only get their header totals
        /// recalculated. With a product given, only that product's row is refreshed; otherwise all
        /// rows are. The promotion and basket pages are always refreshed.
        /// </summary>
        private void DoAllCalculationsAndRefreshFragments(PRD.ProductCache onlyUpdateThisProduct = null)
        {
            if (Order.OrderType == ORD.OrderTypes.TT)
            {
                #region call promo engine
                CallPromo();
                #endregion
            }
            Order.CalculateHeader();

            // if any calculation has been done, nothing changed - no promo has been giving, pass this product only for product refresh
            if (onlyUpdateThisProduct == null)
            {
                ProductFragment.RefreshAllProducts();
            }
            else
            {
                ProductFragment.RefreshOneProduct(onlyUpdateThisProduct);
            }


            PromotionFragment.RefreshFragment();
            BasketFragment.RefreshFragment();
        }

        /// <summary>
        /// A quantity above zero updates the given detail, or creates one when none exists. A
        /// quantity of zero or less marks an existing detail invalid but keeps it in the list. Any
        /// detail that was touched is then repriced.
        /// </summary>
        private void HandleOrderDetailChanged(OrderProductEntryItem productEntryItem, ORD.OrderDetail orderDetail)
        {
            int y = 100;
            if (productEntryItem.MtQuantityOrderTaking > 0)
            {
                if (orderDetail == null)
                {
                    orderDetail = CreateEmptyOrderDetail();
                    // A new detail on an ASM order gets one free promotion line. The line is
                    // linked to the push promotion's first rule and to that rule's reward for this
                    // product, with rate and maximum rate set from y (100).
                    if (Order.OrderType == ORD.OrderTypes.ASM)
                    {
                        ORD.OrderDetailPromo od = new ORD.OrderDetailPromo();

                        PRM.Promotion pp = PRM.Promotion.GetInstance(Order.IdAsmPushPromotion);
                        PRM.PromotionRule pr = pp?.Rules?.FirstOrDefault();
                        PRM.PromotionReward pw = pr.GetRelatedRewardWithProductId(productEntryItem.Product.IdProduct);

                        od.IdPromotion = pp?.IdPromotion;
                        od.IdPromotionRule = pr?.IdPromotionRule;
                        od.IdPromotionReward = pw?.IdPromotionReward;
                        od.MtPromotionRate = y;
                        od.MtMaxDiscountRate = y;
                        od.MtPromotionAmount = orderDetail.MtPriceGross;
                        od.MtPromotionAmountWithVat = orderDetail.MtPriceGrossWithVat;
                        od.MtCompanyShare = pw?.MtCompanyShare;
                        od.FlFree = true;
                        od.Valid = true;
                        orderDetail.Promotions.Add(od);
                    }
                    Order.OrderDetails.Add(orderDetail);
                }

                orderDetail.IdProduct = productEntryItem.Product.IdProduct;
                orderDetail.IdUnit = productEntryItem.IdUnitOrderTaking;
                orderDetail.MtQuantity = productEntryItem.MtQuantityOrderTaking;
            }
            else
            {
                if (orderDetail != null)
                {
                    orderDetail.Valid = false;
                }
            }

            // calculate when and only when an order detail is touched
            if (orderDetail != null)
            {
                FillOrderDetail(orderDetail);
            }
        }

        private void HandleCustomerBalanceChanged(OrderProductEntryItem productEntryItem, STO.CustomerBalanceDetail customerBalanceDetail)
        {
            // A null stock-count quantity counts as 0, so it invalidates an existing balance line.
            // No recalculation happens here; HandleProductChanged recalculates afterwards.
            if (productEntryItem.MtQuantityStockCounting.GetValueOrDefault() > 0)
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
            else
            {
                if (customerBalanceDetail != null)
                {
                    customerBalanceDetail.Valid = false;
                }
            }
        }

        /// <summary>
        /// Adds a NORMAL detail for each recommended product that has no valid NORMAL detail yet;
        /// existing details keep their quantities. The success notification shows the number of
        /// calculated recommendations, which includes products skipped because they were already
        /// ordered. An empty result shows a different notice and does no recalculation.
        /// </summary>
        private void AddRecommendations(CUS.OrderRecommendationType recommendationType)
        {
            List<RecommendedProductHolder> recommendations = CalculateRecommendations(recommendationType);

            foreach (RecommendedProductHolder recommendation in recommendations)
            {
                // if order detail exist, we don't touch it
                ORD.OrderDetail orderDetail = Order.OrderDetails.FirstOrDefault
                    (
                        d => d.Valid
                            && d.IdProduct.Equals(recommendation.IdProduct)
                            && (d.OrderDetailType == ORD.OrderDetailTypes.NORMAL)
                    );

                if (orderDetail == null)
                {
                    orderDetail = CreateEmptyOrderDetail();

                    orderDetail.IdProduct = recommendation.IdProduct;
                    orderDetail.IdUnit = recommendation.IdUnit;
                    orderDetail.MtQuantity = recommendation.MtQuantity;

                    Order.OrderDetails.Add(orderDetail);
                    FillOrderDetail(orderDetail);
                }
            }

            if (recommendations.Any())
            {
                DoAllCalculationsAndRefreshFragments();
                ControlUtils.NotificationShow(Activity, string.Format(Activity.Resources.GetString(Resource.String.rOrderCalculateRecommendationSuccessNotification), recommendations.Count), Resource.String.tInfo);
            }
            else
            {
                ControlUtils.NotificationShow(Activity, Activity.Resources.GetString(Resource.String.eOrderCalculateRecommendationSuccessNotification), Resource.String.tNotification);
            }
        }

        /// <summary>
        /// Builds one suggestion for each recommended product whose average sales-out is neither
        /// zero nor null. The quantity is rounded and a unit chosen according to the requested
        /// type. A type not listed in the switch keeps the unrounded average with unit id 0.
        /// </summary>
        private List<RecommendedProductHolder> CalculateRecommendations(CUS.OrderRecommendationType recommendationType)
        {
            List<RecommendedProductHolder> recommendations = new List<RecommendedProductHolder>();

            foreach (STO.CustomerStockStatisticDetail rp in Customer.RecommendedProducts.Values)
            {
                PRD.ProductCache product = PRD.ProductCache.GetInstance(rp.IdProduct);

                decimal? mtQuantity = rp.GetAverageSalesOut();
                long? idUnit = 0;

                if (mtQuantity.GetValueOrDefault() != 0)
                {
                    // calculate divisible of  product for delaer or customer
                    long divisible = (Customer.IsDirectCustomer ? product.MtDivisibleOnProduct : product.MtDivisibleOnDealerCode(Customer.IdDealer)).GetValueOrDefault();
                    divisible = divisible == 0 ? 1 : divisible;

                    switch (recommendationType)
                    {
                        // With an average of 7.5, rounding away from zero gives 8 small units.
                        case CUS.OrderRecommendationType.SmallUnit:
                            idUnit = product.IdUnitSmall;
                            mtQuantity = Math.Round(mtQuantity.Value, MidpointRounding.AwayFromZero);
                            break;

                        // The average is scaled by MtMultiplierRc into the MTU unit. For example,
                        // 7.5 × 0.25 = 1.875, which rounds up to 2 here and down to 1 in the next
                        // case.
                        case CUS.OrderRecommendationType.LargeUnitRoundToUp:
                            mtQuantity *= product.MtMultiplierRc;
                            mtQuantity = Math.Ceiling(mtQuantity.Value);
                            idUnit = (long)PRD.Units.MTU;
                            break;

                        case CUS.OrderRecommendationType.LargeUnitRoundToDown:
                            mtQuantity *= product.MtMultiplierRc;
                            mtQuantity = Math.Floor(mtQuantity.Value);
                            idUnit = (long)PRD.Units.MTU;
                            break;

                        // Rounds to a multiple of the divisible step. For example, an average of
                        // 7.5 with step 6 gives Ceiling(1.25) × 6 = 12 here, and Floor(1.25) × 6 =
                        // 6 in the round-down case.
                        case CUS.OrderRecommendationType.SmallUnitRoundToUp:
                            mtQuantity = Math.Ceiling(mtQuantity.Value / divisible) * divisible;
                            idUnit = product.IdUnitSmall;
                            break;

                        case CUS.OrderRecommendationType.SmallUnitRoundToDown:
                            mtQuantity = Math.Floor(mtQuantity.Value / divisible) * divisible;
                            idUnit = product.IdUnitSmall;
                            break;
                    }

                    recommendations.Add(new RecommendedProductHolder { IdProduct = product.IdProduct, IdUnit = idUnit, MtQuantity = mtQuantity });
                }
            }
            return recommendations;
        }
    }
}
