/*
 * Holds the full product list and the subset shown in a RecyclerView, filtered by three category
 * ids and a free-text search. Callers set the filter properties and then call RefreshProducts or
 * RefreshProductsAsync. The refresh rebuilds FilteredProducts, tells the view that the data
 * changed, and raises ProductsRefreshed. View holders report clicks by position, and the adapter
 * turns that position back into the matching product in FilteredProducts.
 */
using Android.Graphics;
using Android.Renderscripts;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.UI;
using System;
using ZenviRo.Droid.Adapters;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Nostra13.Universalimageloader.Core;
using static ZenviRo.Droid.ControlLibrary.ControlUtils;
using static meltenex.pep.stdlib.Extension;
using Android.Net;
using ZenviRo.Droid.Views;
using static ZenviRo.Droid.UI.Order.ProductSearchAdapter;

namespace ZenviRo.Droid.UI.Order
{
    public class ProductSearchAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Raises ItemClick with the holder's current adapter position.
        /// </summary>
        internal class ProductSearchViewHolder : RecyclerView.ViewHolder
        {
            public event EventHandler<int> ItemClick;

            public TextView tvProductNo { get; set; }
            public TextView tvProductName { get; set; }

            public ProductSearchViewHolder(View itemView):base(itemView)
            {
                tvProductNo = itemView.FindViewById<TextView>(Resource.Id.tvProductNo);
                tvProductName = itemView.FindViewById<TextView>(Resource.Id.tvProductName);
            

                ItemView.Click += (s, e)=> {
                    var position = this.AdapterPosition;
                    // AdapterPosition can be NoPosition while the item is being removed or not yet
                    // laid out. Clicks at that moment are dropped, which keeps the lookup in
                    // FilteredProducts from failing.
                    if (position != RecyclerView.NoPosition)
                        ItemClick?.Invoke(s, position);
                };
            }


        }

        public event EventHandler<PRD.ProductCache> ItemClick;

        /// <summary>
        /// Key of the newest search request; RefreshProductsAsync compares its own key against this
        /// to discard older ones.
        /// </summary>
        public string LastSearchKey { get; set; } = string.Empty;
        public long? IdBusinessCategory1 { get; set; }
        public long? IdCategory3 { get; set; }
        public long? IdCategory7 { get; set; }
        public string SearchText { get; set; }

        /// <summary>
        /// Products is the full source list, and FilteredProducts is what the RecyclerView shows,
        /// so ItemCount and every position refer to FilteredProducts.
        /// </summary>
        public List<global::PRD.ProductCache> Products { get; private set; } = new List<global::PRD.ProductCache>();
        public List<global::PRD.ProductCache> FilteredProducts { get; private set; } = new List<global::PRD.ProductCache>();

        public event EventHandler ProductsRefreshed;
        protected virtual void OnProductsRefreshed() => ProductsRefreshed?.Invoke(this, EventArgs.Empty);

        public override int ItemCount => FilteredProducts.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var item = FilteredProducts[position];
            var tempHolder = holder as ProductSearchAdapter.ProductSearchViewHolder;
            tempHolder.tvProductName.Text = item.DsProduct;
            tempHolder.tvProductNo.Text = item.DsProductNo;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var view = LayoutInflater.From(parent.Context).Inflate(Resource.Layout.ProductSearchItem, parent, false);
            var vh = new ProductSearchAdapter.ProductSearchViewHolder(view);
            vh.ItemClick += (s, e) =>
            {
                // The position indexes FilteredProducts, the same list used for binding, so the
                // click resolves to the product the user sees.
                ItemClick?.Invoke(s, FilteredProducts[e]);
            };
            return vh;
        }

        /// <summary>
        /// With a null key there is no await, so the whole refresh runs synchronously inside this
        /// call.
        /// </summary>
        public void RefreshProducts()
        {
            RefreshProductsAsync(null);
        }

        public async Task RefreshProductsAsync(string searchKey)
        {
            // Only keyed (search-text) refreshes wait 500 ms, which gives later keystrokes time to
            // replace LastSearchKey.
            if (!string.IsNullOrWhiteSpace(searchKey))
                await Task.Delay(500);


            if (string.IsNullOrWhiteSpace(searchKey) || string.Equals(LastSearchKey, searchKey))
            {
                ApplyFilter();
                NotifyDataSetChanged();
                OnProductsRefreshed();

                var loadedMsg = GlobalContext.GetString(Droid.Resource.String.RefreshedProducts).With(ItemCount);
                // The toast with the product count appears only when at least one product matches.
                if (ItemCount > 0)
                    ShowToast(GlobalContext, loadedMsg);
            }
        }

        /// <summary>
        /// A null filter id matches every product. A set id must equal the product's own value, so
        /// a product whose id is null never matches a set filter. For example, with IdCategory3 =
        /// 5, the other ids null and SearchText blank, only products whose IdCategory3 is 5 are
        /// kept. Non-blank search text is trimmed and checked with Like against the name, product
        /// number, default ERP code and GTIN code. A match in any one of them keeps the product.
        /// </summary>
        private void ApplyFilter()
        {
            var list = Products.Where(p =>

                (!IdBusinessCategory1.HasValue || IdBusinessCategory1.Equals(p.IdBusinessCategory1)) &&
                (!IdCategory3.HasValue || IdCategory3.Equals(p.IdCategory3)) &&
                (!IdCategory7.HasValue || IdCategory7.Equals(p.IdCategory7)) &&
                (string.IsNullOrWhiteSpace(SearchText) || p.DsProduct.Like(SearchText.Trim()) || p.DsProductNo.Like(SearchText.Trim()) || p.DsErpCodeDefault.Like(SearchText.Trim()) || p.DsErpCodeGtin.Like(SearchText.Trim()))
                ).ToList();


            FilteredProducts.ReplaceAllExistingItems(list);
        }
    }



}
