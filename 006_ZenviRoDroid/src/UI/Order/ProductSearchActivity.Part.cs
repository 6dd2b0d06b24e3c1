using System.Linq;
using ZenviRo.Droid.Views;

namespace ZenviRo.Droid.UI.Order
{
    public partial class ProductSearchActivity
    {
        /// <summary>
        /// Lists the products of the promotion's product group that the order may hold: the order's
        /// product coverage is worked out from the customer, delivery customer, contract and order
        /// date the caller passed, and only the group's products in it are offered.
        /// </summary>
        private void StartUp()
        {
            ProductGroup = PRD.ProductGroup.GetInstance(Intent.GetLongNullableExtra(IdProductGroupLongKey));

            var order = new ORD.Order
            {
                IdCustomer = Intent.GetLongNullableExtra(IdCustomerLongKey),
                IdCustomerDelivery = Intent.GetLongNullableExtra(IdCustomerDeliveryLongKey),
                IdContract = Intent.GetLongNullableExtra(IdContractLongKey),
                DtOrder = Intent.GetDateTimeNullableExtra(DtOrderKey).GetValueOrDefault()
            };
            order.RefreshProductFilter();

            var idProductsInGroup = ProductGroup?.IdProducts ?? new System.Collections.Generic.List<long?>();
            Products = order.ProductFilter.Products.Where(p => idProductsInGroup.Contains(p.IdProduct)).ToList();

            SetSubtitle(ProductGroup?.DsProductGroup);

            ProductSearchAdapter = new ProductSearchAdapter();
            ProductSearchAdapter.Products.ReplaceAllExistingItems(Products);
            ProductSearchAdapter.ItemClick += ProductSearchAdapter_ItemClick;
            rcvProduct.SetAdapter(ProductSearchAdapter);

            // The filter offers only the categories, brands and sizes of the listed products.
            pfvCategories.SetDistinctProductCategories(ProductFilterView.CategoryBrandSizeId.FromProducts(Products));
            ProductSearchAdapter.RefreshProducts();
        }
    }
}
