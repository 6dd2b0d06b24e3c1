/*
 * Lists an AEP's products in a RecyclerView, showing an identifying code and a name per row. Items
 * and SetGeneralAepProducts both refill the internal list and redraw every row. Row taps travel
 * from the view holder as an adapter position and are turned back into the AepProduct before
 * ItemClick is raised.
 */
using System;
using System.Collections.Generic;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SUR;

namespace ZenviRo.Droid.Adapters
{
    public class AepProductsAdapter : RecyclerView.Adapter
    {
        private List<AepProduct> items;

        public event EventHandler<AepProduct> ItemClick;

        public List<AepProduct> Items
        {
            get => items;
            // Copies the given list; null clears the rows.
            set
            {
                items.Clear();
                if (value != null)
                {
                    items.AddRange(value);
                }

                NotifyDataSetChanged();
            }
        }

        public AepProductsAdapter()
        {
            items = new List<AepProduct>();
        }

        public override int ItemCount => items.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            AepProductsViewHolder productHolder = holder as AepProductsViewHolder;
            AepProduct item = items[position];

            // Comparing with true treats a missing Product as not GENERAL, so such rows fall to
            // the else branch.
            if(item.Product?.ProductType.Equals(PRD.ProductTypes.GENERAL) == true)
            {
                productHolder.TextViewAepProductId.Text = item.Product?.DsTradeItemErpCode;
            }
            else
            {
                // Products flagged primary GTIN show the GTIN code and others show the default ERP
                // code; with no Product, ?. short-circuits the whole chain and the text is null.
                productHolder.TextViewAepProductId.Text = (item.Product?.FlPrimaryGtin == true) ? item.Product?.DsErpCodeGtin.ToString() : item.Product?.DsErpCodeDefault.ToString();
            }

            productHolder.TextViewAepProductName.Text = item.DsProduct;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context)
                .Inflate(Resource.Layout.aep_products_list_item, parent, false);
            AepProductsViewHolder viewHolder = new AepProductsViewHolder(itemView);
            viewHolder.ItemClick += (s, e) =>
            {
                // -1 means the holder has no current position, so the tap is dropped.
                if (e < 0)
                    return;
                ItemClick?.Invoke(s, items[e]);
            };
            return viewHolder;
        }

        /// <summary>
        /// Builds minimal entries that carry only the product id and name, skipping products
        /// without an id; null input just clears the list.
        /// </summary>
        public void SetGeneralAepProducts(List<PRD.Product> products)
        {
            items.Clear();

            if (products != null)
            {
                foreach (var item in products)
                {
                    if (item.IdProduct != null)
                    {
                        items.Add(new AepProduct { IdProduct = item.IdProduct, DsProduct = item.DsProduct });
                    }
                }
            }

            // Redraws even when nothing was added, so an empty or null input visibly empties the
            // list.
            NotifyDataSetChanged();
        }

        internal class AepProductsViewHolder : RecyclerView.ViewHolder
        {
            public event EventHandler<int> ItemClick;

            public TextView TextViewAepProductId { get; set; }
            public TextView TextViewAepProductName { get; set; }

            public AepProductsViewHolder(View itemView) : base(itemView)
            {
                TextViewAepProductId = itemView.FindViewById<TextView>(Resource.Id.textViewAepProductId);
                TextViewAepProductName = itemView.FindViewById<TextView>(Resource.Id.textViewAepProductName);

                ItemView.Click += (s, e) =>
                {
                    ItemClick?.Invoke(s, AdapterPosition);
                };
            }
        }
    }
}
