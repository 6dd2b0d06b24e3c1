/*
 * Shows an order's product catalogue in an Android RecyclerView list, one row per product with its
 * stock history, counted shelf quantity and ordered quantity. RefreshProductsAsync applies the
 * filter settings to AllProducts, sorts the matches into FilteredProducts, redraws the list and
 * shows a toast with the count. OnBindViewHolder fills each row by pairing the product with its
 * order detail, its customer balance detail and its stock statistic. The nested view holder
 * reports taps as adapter positions, which OnCreateViewHolder turns back into products before
 * raising the adapter's own events.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Library;
using ZenviRo.Droid.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using ZenviRo.Droid.ControlLibrary;
using static Android.Views.ViewGroup;

namespace ZenviRo.Droid.UI.Order
{
    /// <summary>
    /// FilteredProducts is the list the RecyclerView shows, and positions always index into it. The
    /// filter and sort properties take effect only when RefreshProducts or RefreshProductsAsync
    /// runs again.
    /// </summary>
    public class OrderProductListAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// None is not a case of its own in ApplySort, so it falls into the default branch and
        /// sorts the same way as MHL.
        /// </summary>
        public ProductSortType SortType { get; set; } = ProductSortType.None;
        
        /// <summary>
        /// Raised with the product under a tap anywhere on a row.
        /// </summary>
        public event EventHandler<PRD.ProductCache> ItemClick;
        protected virtual void OnItemClick(PRD.ProductCache product) => ItemClick?.Invoke(this, product);
        
        /// <summary>
        /// Raised only when the counted box inside a row is tapped, so a tap there can be handled
        /// apart from a tap on the row.
        /// </summary>
        public event EventHandler<PRD.ProductCache> CountingItemClick;
        protected virtual void OnCountingItemClick(PRD.ProductCache product) => CountingItemClick?.Invoke(this, product);

        public event EventHandler ProductsRefreshed;
        protected virtual void OnProductsRefreshed() => ProductsRefreshed?.Invoke(this, EventArgs.Empty);

        public ORD.Order Order { get; set; }
        /// <summary>
        /// OnBindViewHolder reads this without a null check, so it must be set before rows are
        /// bound. ApplyFilter reads its stock balances when ShowOnlyExisting is on.
        /// </summary>
        public CUS.Customer CustomerDelivery { get; set; }
        /// <summary>
        /// GetRelatedCustomerBalanceDetail dereferences this directly, so it must be set before any
        /// row is bound.
        /// </summary>
        public STO.CustomerBalance CustomerBalance { get; set; }

        public List<PRD.ProductCache> AllProducts { get; private set; } = new List<PRD.ProductCache>();
        public List<PRD.ProductCache> FilteredProducts { get; private set; } = new List<PRD.ProductCache>();
        /// <summary>
        /// Added to the refresh toast only when the filter leaves no rows.
        /// </summary>
        public string EmptyReason { get; set; } = string.Empty;

        public bool ShowQuantityBox { get; set; } = true;
        public bool ShowCountedBox { get; set; } = true;
        public long? IdBusinessCategory1 { get; set; }
        public long? IdCategory3 { get; set; }
        public long? IdCategory7 { get; set; }
        public bool ShowOnlyExisting { get; set; }
        public string SearchText { get; set; }

        public void RefreshOneProduct(PRD.ProductCache product)
        {
            // Matches on IdProduct. If the product is filtered out, index is -1 and no row is
            // redrawn.
            int index = this.FilteredProducts.FindIndex(fp => fp.IdProduct.Equals(product.IdProduct));

            if (index >= 0)
                NotifyItemChanged(index);
        }

        public void RefreshProducts()
        {
            // Passing null skips the debounce. The method then reaches no await, so filtering,
            // sorting and the redraw all finish before this call returns.
            RefreshProductsAsync(null);
        }

        /// <summary>
        /// Callers set this to the newest search key before calling RefreshProductsAsync, and each
        /// delayed call compares its own key against it.
        /// </summary>
        public string LastSearchKey = string.Empty;

        /// <summary>
        /// The filter matches on SearchText, not on searchKey; searchKey is used only to tell
        /// whether a newer call has come in.
        /// </summary>
        public async Task RefreshProductsAsync(string searchKey)
        {
            if (searchKey != null)
            {
                // Debounce. If "ab" and then "abc" are typed within 500 ms, the "ab" call wakes to
                // find LastSearchKey set to "abc" and returns, so only the last call filters.
                await Task.Delay(500);

                if (!string.Equals(LastSearchKey, searchKey)) return;
            }

            // Filter and Sort

            ApplyFilter();
            // Sorting comes after filtering because ApplySort reorders FilteredProducts, and
            // ApplyFilter rebuilds that list from AllProducts in source order.
            ApplySort();

            // Rows are redrawn only after both steps, so ItemCount and every position already
            // reflect the new list.
            NotifyDataSetChanged();
            OnProductsRefreshed();

            var infoBuilder = new StringBuilder();
            // The count is the number of rows left after filtering, not the size of AllProducts.
            infoBuilder.AppendLine(ControlUtils.GlobalContext.GetString(Resource.String.OrderProductList_ProductCount).With(ItemCount));

            if (ItemCount == 0 && !string.IsNullOrWhiteSpace(EmptyReason))
                infoBuilder.AppendLine(EmptyReason);

            // Trim removes the trailing newline that AppendLine leaves on the last line.
            ControlUtils.ShowToast(ControlUtils.GlobalContext, infoBuilder.ToString().Trim(), ToastLength.Short);
        }

        private void ApplyFilter()
        {
            // A product must pass every active condition. The search text is checked last, and
            // only after all the others have passed.
            var queryFil = AllProducts.Where(p =>
            {
                // Stock is looked up by the key "{IdProduct}-{IdUnitSmall}", always in the small
                // unit. Product 42 with small unit 7 needs key "42-7" holding a value above 0. A
                // missing key, a value of 0 or a null CustomerDelivery all drop the product.
                if (ShowOnlyExisting && (!(CustomerDelivery?.StockBalances.ContainsKey($"{p.IdProduct}-{p.IdUnitSmall}") ?? false) || 
                                         !(CustomerDelivery?.StockBalances[$"{p.IdProduct}-{p.IdUnitSmall}"] > 0)))
                    return false;

                // A category id left null puts no limit on that category.
                if (IdBusinessCategory1.HasValue && !IdBusinessCategory1.Equals(p.IdBusinessCategory1))
                    return false;

                if (IdCategory3.HasValue && !IdCategory3.Equals(p.IdCategory3))
                    return false;

                if (IdCategory7.HasValue && !IdCategory7.Equals(p.IdCategory7))
                    return false;

                // Empty or whitespace-only search text matches every product that got this far.
                if (string.IsNullOrWhiteSpace(SearchText))
                    return true;

                // The trimmed text is tested against the name, the product number and both ERP
                // codes, and a match on any one of them keeps the product.
                if (Extension.Like(p.DsProduct, SearchText.Trim()) || 
                    Extension.Like(p.DsProductNo, SearchText.Trim()) || 
                    Extension.Like(p.DsErpCodeDefault, SearchText.Trim()) || 
                    Extension.Like(p.DsErpCodeGtin, SearchText.Trim()))
                    return true;

                return false;
            }).ToList();

            // Passes the matches to ReplaceAllExistingItems on the current FilteredProducts list.
            FilteredProducts.ReplaceAllExistingItems(queryFil);
        }

        private void ApplySort()
        {
            // Each case assigns a new sorted list to FilteredProducts. OrderBy is stable, so
            // products with equal keys keep the order the filter left them in.
            switch (SortType)
            {
                case ProductSortType.Name:
                    FilteredProducts = FilteredProducts.OrderBy(p => p.DsProduct).ToList();
                    break;
                case ProductSortType.NameDesc:
                    FilteredProducts = FilteredProducts.OrderByDescending(p => p.DsProduct).ToList();
                    break;
                case ProductSortType.Code:
                    FilteredProducts = FilteredProducts.OrderBy(p => p.DsProductNo).ToList();
                    break;
                case ProductSortType.CodeDesc:
                    FilteredProducts = FilteredProducts.OrderByDescending(p => p.DsProductNo).ToList();
                    break;
                case ProductSortType.MHL:
                    // Favorites come first, and among equal favorite flags the not-yet-sold ones
                    // come before the already-sold ones. Ties then break on the three category
                    // names and the product number. For A (favorite, not sold), B (favorite, sold)
                    // and C (not a favorite), the order is A, B, C.
                    FilteredProducts = FilteredProducts.OrderBy(p => p.FlFavorite ? 0 : 1)
                                                       .ThenBy(p => p.FlFavoriteAlreadySold ? 1 : 0)
                                                       .ThenBy(p => p.DsBusinessCategory1)
                                                       .ThenBy(p => p.DsCategory3)
                                                       .ThenBy(p => p.DsCategory7)
                                                       .ThenBy(p => p.DsProductNo).ToList();
                    break;
                case ProductSortType.MHLDesc:
                    // Only the two flag keys are reversed; the text keys stay ascending. The same
                    // A, B, C sort as C, B, A.
                    FilteredProducts = FilteredProducts.OrderBy(p => p.FlFavorite ? 1 : 0)
                                                       .ThenBy(p => p.FlFavoriteAlreadySold ? 0 : 1)
                                                       .ThenBy(p => p.DsBusinessCategory1)
                                                       .ThenBy(p => p.DsCategory3)
                                                       .ThenBy(p => p.DsCategory7)
                                                       .ThenBy(p => p.DsProductNo).ToList();
                    break;
                case ProductSortType.Volume:
                    FilteredProducts = FilteredProducts.OrderBy(p => p.DsCategory7).ToList();
                    break;
                case ProductSortType.VolumeDesc:
                    FilteredProducts = FilteredProducts.OrderByDescending(p => p.DsCategory7).ToList();
                    break;
                case ProductSortType.Brand:
                    FilteredProducts = FilteredProducts.OrderBy(p => p.DsCategory3).ToList();
                    break;
                case ProductSortType.BrandDesc:
                    FilteredProducts = FilteredProducts.OrderByDescending(p => p.DsCategory3).ToList();
                    break;
                default:
                    // Also catches None, so an unset SortType still gives the MHL order.
                    FilteredProducts = FilteredProducts.OrderBy(p => p.FlFavorite ? 0 : 1)
                                                      .ThenBy(p => p.FlFavoriteAlreadySold ? 1 : 0)
                                                      .ThenBy(p => p.DsBusinessCategory1)
                                                      .ThenBy(p => p.DsCategory3)
                                                      .ThenBy(p => p.DsCategory7)
                                                      .ThenBy(p => p.DsProductNo).ToList();
                    break;
            }


        }

        /// <summary>
        /// Returns null when there is no order. Otherwise it returns the first valid detail for the
        /// product whose type suits the order: OutQty for picking orders and InQty for any other
        /// order type.
        /// </summary>
        public ORD.OrderDetail GetRelatedOrderDetail(long? idProduct)
        {
            if (Order == null) return null;

            ORD.OrderDetailTypes orderDetailType = Order.OrderType == ORD.OrderTypes.Picking
                ? ORD.OrderDetailTypes.OutQty
                : ORD.OrderDetailTypes.InQty;

            return Order.OrderDetails.FirstOrDefault(d => d.Valid && d.OrderDetailType == orderDetailType && d.IdProduct.Equals(idProduct));
        }

        /// <summary>
        /// Returns the first valid balance detail for the product, or null if there is none.
        /// </summary>
        public STO.CustomerBalanceDetail GetRelatedCustomerBalanceDetail(long? idProduct)
        {
            return CustomerBalance.Details.FirstOrDefault(d => d.Valid && d.IdProduct.Equals(idProduct));
        }

        public override int ItemCount => FilteredProducts.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // This guard returns early before a negative position reaches the list indexer.
            if (position < 0) return;

            OrderProductListViewHolder vh = holder as OrderProductListViewHolder;
            PRD.ProductCache product;

            product = FilteredProducts[position];

            #region Set Data

            ORD.OrderDetail orderDetail = GetRelatedOrderDetail(product.IdProduct);
            // Uses the unit named by the order detail. When there is no detail, or the detail has
            // no unit, it takes the product's Big unit instead.
            PRD.ProductUnit productUnit = product.Units.FirstOrDefault(pu => orderDetail?.IdUnit == null ? pu.UnitEnum == PRD.Units.Big : pu.IdUnit.Equals(orderDetail.IdUnit));

            decimal? stockQuantity = null;
            // Unlike the filter, this key uses the order detail's unit when there is one. Product
            // 42 with a detail in unit 5 reads "42-5"; without a detail it reads
            // "42-{IdUnitSmall}".
            if (CustomerDelivery.StockBalances?.ContainsKey($"{product.IdProduct}-{orderDetail?.IdUnit ?? product.IdUnitSmall}") ?? false)
                stockQuantity = CustomerDelivery.StockBalances[$"{product.IdProduct}-{orderDetail?.IdUnit ?? product.IdUnitSmall}"];

            STO.CustomerBalanceDetail balanceDetail = GetRelatedCustomerBalanceDetail(product.IdProduct);
            // The stock statistic object is shared outside the adapter, so the assignment below
            // changes it as a side effect of binding the row.
            STO.CustomerStockStatisticDetail stockStatistic = Order?.CustomerDelivery?.CustomerStockInformation?[product.IdProduct];

            // Converts the counted shelf quantity to the product's small unit. For example, 3
            // counted in a unit for which UnitMultiplier returns 6 gives 18; with no balance
            // detail the value is 0.
            if (stockStatistic != null)
                stockStatistic.CurrentInventoryCounting = balanceDetail != null
                    ? balanceDetail.MtShelfQuantity * product.UnitMultiplier(balanceDetail.IdUnit, product.IdUnitSmall)
                    : 0;

            // No
            vh.txvProductNo.Text = Order != null
                                   ? product.DsProductNoWithErpCode(Order.CustomerDelivery.IsDirectCustomer)
                                   : product.DsProductNo;
            // Name
            vh.txvProductName.Text = product.DsProduct;

            // Favorite
            vh.ivFavoriteIcon.Visibility = product.FlFavorite || product.FlFavoriteAlreadySold ? ViewStates.Visible : ViewStates.Gone;
            // The icon is chosen even when it is hidden. A product that is already sold but not a
            // favorite still shows the already-sold icon.
            vh.ivFavoriteIcon.SetImageResource(product.FlFavoriteAlreadySold ? Resource.Drawable.favorite_alreadysold : Resource.Drawable.favorite_must);
            // Recycled rows keep the last color they were given, so white is reset on every bind
            // before favorites are colored red, or green once already sold.
            vh.txvProductName.SetTextColor(Color.White);

            if (product.FlFavorite)
                vh.txvProductName.SetTextColor(product.FlFavoriteAlreadySold ? Color.Green : Color.Red);

            // Stock
            vh.txvStockTitle.Text = Global.Context.Resources.GetString(Resource.String.OrderDetailFragment_Stock);
            // A missing stock entry shows as 0.
            vh.txvStockQuantity.Text = (stockQuantity ?? 0).ToString();
            // The stock box takes visit 3 data: the date comes from the customer-wide information,
            // and the stock and order come from the product's statistic.
            vh.txvStockDate.Text = Order?.CustomerDelivery?.CustomerStockInformation?.DsVisit3Date ?? "-";
            vh.txvStockStock.Text = stockStatistic?.DsVisit3Stock ?? "-";
            vh.txvStockOrder.Text = stockStatistic?.DsVisit3Order ?? "-";

            // LastSold
            vh.txvLastSoldTitle.Text = Global.Context.Resources.GetString(Resource.String.OrderDetailFragment_LastSold);
            // The last-sold quantity is the visit 1 order, while the rest of this box shows visit
            // 2 data.
            vh.txvLastSoldQuantity.Text = stockStatistic?.DsVisit1Order ?? "0";
            vh.txvLastSoldDate.Text = Order?.CustomerDelivery?.CustomerStockInformation?.DsVisit2Date ?? "-";
            vh.txvLastSoldStock.Text = stockStatistic?.DsVisit2Stock ?? "-";
            vh.txvLastSoldOrder.Text = stockStatistic?.DsVisit2Order ?? "-";

            // Proposed
            vh.txvProposedTitle.Text = Global.Context.Resources.GetString(Resource.String.OrderDetailFragment_ProposedQuantity);
            // The proposed quantity is the statistic's average sales-out, shown beside visit 1
            // data.
            vh.txvProposedQuantity.Text = stockStatistic?.DsAverageSalesOut ?? "0";
            vh.txvProposedDate.Text = Order?.CustomerDelivery?.CustomerStockInformation?.DsVisit1Date ?? "-";
            vh.txvProposedStock.Text = stockStatistic?.DsVisit1Stock ?? "-";
            vh.txvProposedOrder.Text = stockStatistic?.DsVisit1Order ?? "-";

            // Counted
            if (ShowCountedBox)
            {
                vh.txvCountedTitle.Text = Global.Context.Resources.GetString(Resource.String.OrderDetailFragment_Counted);
                vh.txvCountedUnit.Text = balanceDetail?.Unit.DsUnitShort ?? "-";
                // Commas are replaced so the decimal always shows with a dot, whatever the current
                // culture's decimal separator is.
                vh.txvCountedQuantity.Text = (balanceDetail?.MtShelfQuantity ?? 0).ToString().Replace(",", ".");
            }
            else
            {
                vh.Box4Counted.Visibility = ViewStates.Gone;
            }

            // Quantity
            if (ShowQuantityBox)
            {
                // Visibility is set in both branches, so a recycled row always matches the current
                // ShowQuantityBox value.
                vh.Box5Quantity.Visibility = ViewStates.Visible;
                vh.txvQuantityTitle.Text = Global.Context.Resources.GetString(Resource.String.OrderDetailFragment_QUantity);
                vh.txvQuantityUnit.Text = orderDetail?.Unit.DsUnitShort ?? "-";
                vh.txvQuantityQuantity.Text = (orderDetail?.MtQuantity ?? 0).ToString().Replace(",", ".");
            }
            else
            {
                vh.Box5Quantity.Visibility = ViewStates.Gone;
            }

            #endregion
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // attachToRoot is false because the RecyclerView attaches the row view itself.
            OrderProductListViewHolder vh = new OrderProductListViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.item_order_product_list, parent, false));

            vh.ItemClick += (s, e) =>
            {
                // The holder reports AdapterPosition, which can be -1 or point past the list while
                // the data is changing. The bounds check drops those taps.
                if (e >= 0 && e < FilteredProducts.Count)
                    OnItemClick(FilteredProducts[e]);
            };

            vh.CountingItemClick += (s, e) =>
            {
                if (e >= 0 && e < FilteredProducts.Count)
                    OnCountingItemClick(FilteredProducts[e]);
            };

            return vh;
        }

        /// <summary>
        /// None is -1, so Name starts at 0 and the members that follow count up from there.
        /// </summary>
        public enum ProductSortType
        {
            None = -1,
            Name,
            NameDesc,
            Code,
            CodeDesc,
            MHL,
            MHLDesc,
            Volume,
            VolumeDesc,
            Brand,
            BrandDesc
        }

        /// <summary>
        /// Applies the same conditions as the lambda in ApplyFilter to one product, in the same
        /// order.
        /// </summary>
        private bool FilterName(PRD.ProductCache p)
        {
            if (ShowOnlyExisting && (!(CustomerDelivery?.StockBalances.ContainsKey($"{p.IdProduct}-{p.IdUnitSmall}") ?? false) ||
                                     !(CustomerDelivery?.StockBalances[$"{p.IdProduct}-{p.IdUnitSmall}"] > 0)))
                return false;

            if (IdBusinessCategory1.HasValue && !IdBusinessCategory1.Equals(p.IdBusinessCategory1))
                return false;

            if (IdCategory3.HasValue && !IdCategory3.Equals(p.IdCategory3))
                return false;

            if (IdCategory7.HasValue && !IdCategory7.Equals(p.IdCategory7))
                return false;

            if (string.IsNullOrWhiteSpace(SearchText))
                return true;

            if (Extension.Like(p.DsProduct, SearchText.Trim()) || 
                Extension.Like(p.DsProductNo, SearchText.Trim()) || 
                Extension.Like(p.DsErpCodeDefault, SearchText.Trim()) || 
                Extension.Like(p.DsErpCodeGtin, SearchText.Trim()))
                return true;

            return false;
        }

        /// <summary>
        /// Looks up the row's child views once when the holder is created, so binding a row only
        /// sets text and visibility.
        /// </summary>
        internal class OrderProductListViewHolder : RecyclerView.ViewHolder
        {
            /// <summary>
            /// Carries the adapter position at the time of the tap, not a product. The adapter maps
            /// it to FilteredProducts.
            /// </summary>
            public event EventHandler<int> ItemClick;
            protected virtual void OnItemClick(int x) => ItemClick?.Invoke(this, x);

            public event EventHandler<int> CountingItemClick;
            protected virtual void OnCountingItemClick(int x) => CountingItemClick?.Invoke(this, x);

            public TextView txvProductNo { get; set; }
            public TextView txvProductName { get; set; }
            public ImageView ivFavoriteIcon { get; set; }

            #region Box1

            public LinearLayout Box1Stock { get; set; }
            public TextView txvStockTitle { get; set; }
            public TextView txvStockQuantity { get; set; }
            public TextView txvStockDate { get; set; }
            public TextView txvStockStock { get; set; }
            public TextView txvStockOrder { get; set; }

            #endregion

            #region Box2

            public LinearLayout Box2LastSold { get; set; }
            public TextView txvLastSoldTitle { get; set; }
            public TextView txvLastSoldQuantity { get; set; }
            public TextView txvLastSoldDate { get; set; }
            public TextView txvLastSoldStock { get; set; }
            public TextView txvLastSoldOrder { get; set; }

            #endregion

            #region Box3

            public LinearLayout Box3Proposed { get; set; }
            public TextView txvProposedTitle { get; set; }
            public TextView txvProposedQuantity { get; set; }
            public TextView txvProposedDate { get; set; }
            public TextView txvProposedStock { get; set; }
            public TextView txvProposedOrder { get; set; }

            #endregion

            #region Box4

            public LinearLayout Box4Counted { get; set; }
            public TextView txvCountedTitle { get; set; }
            public TextView txvCountedUnit { get; set; }
            public TextView txvCountedQuantity { get; set; }

            #endregion

            #region Box5

            public LinearLayout Box5Quantity { get; set; }
            public TextView txvQuantityTitle { get; set; }
            public TextView txvQuantityUnit { get; set; }
            public TextView txvQuantityQuantity { get; set; }

            #endregion

            public OrderProductListViewHolder(View view) : base(view)
            {
                txvProductNo = view.FindViewById<TextView>(Resource.Id.txv_Product_No);
                txvProductName = view.FindViewById<TextView>(Resource.Id.txv_Product_Name);
                ivFavoriteIcon = view.FindViewById<ImageView>(Resource.Id.iv_Product_FavoriteIcon);

                // Box1
                Box1Stock = view.FindViewById<LinearLayout>(Resource.Id.box_Order_OneOrder_Stock);
                // Each box reuses the same child ids, so the lookups search within the box
                // container to get that box's own view.
                txvStockTitle = Box1Stock.FindViewById<TextView>(Resource.Id.txv_Common_Title);
                txvStockQuantity = Box1Stock.FindViewById<TextView>(Resource.Id.txv_Odf_Unit);
                txvStockDate = Box1Stock.FindViewById<TextView>(Resource.Id.txv_Common_Date);
                txvStockStock = Box1Stock.FindViewById<TextView>(Resource.Id.txv_Odf_Stock);
                txvStockOrder = Box1Stock.FindViewById<TextView>(Resource.Id.txv_Odf_Order);

                // Box2
                Box2LastSold = view.FindViewById<LinearLayout>(Resource.Id.box_Order_OneOrder_LastSold);
                txvLastSoldTitle = Box2LastSold.FindViewById<TextView>(Resource.Id.txv_Common_Title);
                txvLastSoldQuantity = Box2LastSold.FindViewById<TextView>(Resource.Id.txv_Odf_Unit);
                txvLastSoldDate = Box2LastSold.FindViewById<TextView>(Resource.Id.txv_Common_Date);
                txvLastSoldStock = Box2LastSold.FindViewById<TextView>(Resource.Id.txv_Odf_Stock);
                txvLastSoldOrder = Box2LastSold.FindViewById<TextView>(Resource.Id.txv_Odf_Order);

                // Box3
                Box3Proposed = view.FindViewById<LinearLayout>(Resource.Id.box_Order_OneOrder_Proposed);
                txvProposedTitle = Box3Proposed.FindViewById<TextView>(Resource.Id.txv_Common_Title);
                txvProposedQuantity = Box3Proposed.FindViewById<TextView>(Resource.Id.txv_Odf_Unit);
                txvProposedDate = Box3Proposed.FindViewById<TextView>(Resource.Id.txv_Common_Date);
                txvProposedStock = Box3Proposed.FindViewById<TextView>(Resource.Id.txv_Odf_Stock);
                txvProposedOrder = Box3Proposed.FindViewById<TextView>(Resource.Id.txv_Odf_Order);

                // Box4
                Box4Counted = view.FindViewById<LinearLayout>(Resource.Id.box_Order_OneOrder_Counted);
                txvCountedTitle = Box4Counted.FindViewById<TextView>(Resource.Id.txv_Common_Title);
                // In the counted and quantity boxes, the unit goes in the view with id
                // txv_Odf_Quantity1 and the quantity in the view with id txv_Odf_Unit.
                txvCountedUnit = Box4Counted.FindViewById<TextView>(Resource.Id.txv_Odf_Quantity1);
                txvCountedQuantity = Box4Counted.FindViewById<TextView>(Resource.Id.txv_Odf_Unit);

                // Box5
                Box5Quantity = view.FindViewById<LinearLayout>(Resource.Id.box_Order_OneOrder_Quantity);
                txvQuantityTitle = Box5Quantity.FindViewById<TextView>(Resource.Id.txv_Common_Title);
                txvQuantityUnit = Box5Quantity.FindViewById<TextView>(Resource.Id.txv_Odf_Quantity1);
                txvQuantityQuantity = Box5Quantity.FindViewById<TextView>(Resource.Id.txv_Odf_Unit);

                // These colors are set once here and not changed when a row is bound, so every
                // row's quantity box looks the same.
                Box5Quantity.Background = new ColorDrawable(new Android.Graphics.Color(77, 89, 102));
                txvQuantityUnit.SetTextColor(new Android.Graphics.Color(255, 107, 93));
                txvQuantityQuantity.SetTextColor(new Android.Graphics.Color(255, 107, 93));

                // AdapterPosition is read when the tap happens, so a recycled holder reports the
                // position it is bound to at that moment.
                ItemView.Click += (s, e) => OnItemClick(AdapterPosition);
                // A tap on the counted box raises only CountingItemClick. Box4Counted has its own
                // click listener, so the row's ItemClick does not fire for it.
                Box4Counted.Click += (s, e) => OnCountingItemClick(AdapterPosition);
            }
        }
    }
}
