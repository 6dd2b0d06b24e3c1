/*
 * Lists an order's promotions and turns the list adapter's apply and unapply requests into changes
 * on the Order. Applying discount options appends selected options and raises PromotionChanged.
 * Applying a free-product option opens a product entry dialog, either directly for a fixed product
 * or after a product search activity for a product group. A confirmed entry within the option's
 * quantity raises FreeProductSelected. Unapplying drops the rule's selected options, invalidates
 * its free-product lines and product-line promotions, then raises PromotionChanged. SetOrder
 * relies on OnCreateView having run, because the adapter is created in StartUp.
 */
using System;
using System.Linq;

using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;


using Library = ZenviRo.Droid.Library;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Fragments;

namespace ZenviRo.Droid.UI.Order
{
    /// <summary>
    /// Carries the free-product option that was fulfilled, the chosen product id and the quantity
    /// the user entered.
    /// </summary>
    public class FreeProductSelectedEventArgs : EventArgs
    {
        public PRM.PromoFreeProductOptions FreeProductOption { get; set; }
        public long? IdProductSelected { get; set; }
        public long? MtEnteredQuantity { get; set; }
    }

    public class OrderPromotionFragment : V4FragmentBase
    {
        /// <summary>
        /// Initialized once for the class and compared in OnActivityResult to recognize the product
        /// search result.
        /// </summary>
        private static readonly int FreeProductOptionRequestCode = Library.GlobalEvents.GetNextRequestCode();

        /// <summary>
        /// Raised at the end of OnCreateView, once the adapter exists, so handlers can safely call
        /// SetOrder.
        /// </summary>
        public event EventHandler FragmentReady;
        protected virtual void OnFragmentReady()
        {
            FragmentReady?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler PromotionChanged;
        protected virtual void OnPromotionChanged()
        {
            PromotionChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler<FreeProductSelectedEventArgs> FreeProductSelected;
        protected virtual void OnFreeProductSelected(PRM.PromoFreeProductOptions freeOption, long? idProductSelected, long? mtEnteredQuantity)
        {
            OnFreeProductSelected(new FreeProductSelectedEventArgs { FreeProductOption = freeOption, IdProductSelected = idProductSelected, MtEnteredQuantity = mtEnteredQuantity });
        }
        protected virtual void OnFreeProductSelected(FreeProductSelectedEventArgs freeProductSelectedEventArgs)
        {
            FreeProductSelected?.Invoke(this, freeProductSelectedEventArgs);
        }

        private RecyclerView rcvPromotion { get; set; }
        private OrderPromotionListAdapter PromotionListAdapter { get; set; }
        private ORD.Order Order { get; set; }
        private OrderProductEntryDialog productEntryDialog;
        /// <summary>
        /// Created lazily on first use and then reused. This keeps the DialogConfirmed subscription
        /// to a single one. Units are locked because the free-product option dictates the unit.
        /// </summary>
        private OrderProductEntryDialog ProductEntryDialog
        {
            get
            {
                if (productEntryDialog == null)
                {
                    productEntryDialog = new OrderProductEntryDialog();
                    productEntryDialog.ShowsDialog = true;
                    productEntryDialog.AllowChangingUnits = false;
                    productEntryDialog.DialogMode = OrderProductEntryDialogMode.OrderTaking;
                    productEntryDialog.FocusMode = OrderProductEntryFocusMode.OrderTaking;
                    productEntryDialog.DialogConfirmed += ProductEntryDialog_DialogConfirmed;
                }

                return productEntryDialog;
            }
        }

        public OrderPromotionFragment() { }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.FragmentOrderPromotion, container, false);

            // Controls must be found first, because StartUp attaches the adapter to rcvPromotion.
            SetControlsAndEvents(view);
            StartUp();

            OnFragmentReady();

            return view;
        }
        private void PromotionListAdapter_ApplyRequested(object sender, UnusedRewardItem e)
        {
            // Each discount option becomes a selected option on the order. PromotionChanged fires
            // only when the reward has at least one discount option.
            if (e.DiscountOptions.IsNullOrEmpty() == false)
            {
                foreach (var discountOption in e.DiscountOptions)
                {
                    Order.SelectedOptions.Add(new PRM.PromoSelectedOptions
                    {
                        IdPromotion = discountOption.IdPromotion,
                        IdPromotionRule = discountOption.IdPromotionRule,
                        IdPromotionReward = discountOption.IdPromotionReward
                    });
                }

                OnPromotionChanged();
            }

            // A fixed product must already be in the order's product filter, or only a toast is
            // shown. A product group opens a search instead. An option with neither does nothing.
            if (e.FreeProductOption != null)
            {
                if (e.FreeProductOption.IdProduct.HasValue)
                {
                    if (Order.ProductFilter.Products.Any(p => p.IdProduct.Equals(e.FreeProductOption.IdProduct)))
                        ShowProductEntry(e.FreeProductOption, e.FreeProductOption.IdProduct);
                    else
                        ControlUtils.ShowToast(Activity, GetString(Resource.String.toastProductNotInList));
                }
                else if (e.FreeProductOption.IdProductGroup.HasValue)
                    ShowProductSearchForFreeProductSelection(e.FreeProductOption);
            }
        }
        private void PromotionListAdapter_UnapplyRequested(object sender, UsedRewardItem e)
        {
            // Automatic promotions cannot be removed from here, and the request returns without
            // feedback.
            if (e.Promotion.PromotionType.ApplicationMode == PRM.ApplicationModes.Automatic)
                return;

            // Selected options are matched on both promotion id and rule id, so other rules of the
            // same promotion are kept.
            Order.SelectedOptions.RemoveAll(so => so.IdPromotion.Equals(e.AppliedPromotion.IdPromotion) && so.IdPromotionRule.Equals(e.AppliedPromotion.IdPromotionRule));
            // Free-product lines from this rule are marked invalid rather than removed, which is
            // enough for the basket adapter's Valid filter to hide them.
            foreach (var orderDetail in Order.OrderDetails.Where(d => d.Valid && d.OrderDetailType == ORD.OrderDetailTypes.FreeProduct && d.Promotions.Any(p => p.IdPromotion.Equals(e.AppliedPromotion.IdPromotion) && p.IdPromotionRule.Equals(e.AppliedPromotion.IdPromotionRule))))
            {
                orderDetail.Valid = false;
            }
            // On valid product lines, the matching valid promotion entries are invalidated. The
            // basket then stops listing them and stops showing the discount bar for them.
            foreach (var appliedPromo in Order.OrderDetails.Where(d => d.Valid && d.OrderDetailType == ORD.OrderDetailTypes.Product).SelectMany(d => d.Promotions).Where(p => p.Valid && p.IdPromotion.Equals(e.AppliedPromotion.IdPromotion) && p.IdPromotionRule.Equals(e.AppliedPromotion.IdPromotionRule)))
            {
                appliedPromo.Valid = false;
            }

            OnPromotionChanged();
            ControlUtils.ShowToast(Activity, GetString(Resource.String.toastPromotionRemoved).With(e.Promotion.DsPromotionNameWithNumber));
        }
        private void ProductEntryDialog_DialogConfirmed(object sender, OrderProductEntryItem e)
        {
            // The option was stored as DataTag by ShowProductEntry just before the dialog was
            // shown.
            var option = ProductEntryDialog.DataTag as PRM.PromoFreeProductOptions;
            if (option == null)
            {
                ControlUtils.ShowToast(Activity, GetString(Resource.String.toastCannotDeterminePromotionFreeOption));
                return;
            }

            // A missing or non-positive quantity is rejected. With an option quantity of 3,
            // entering 5 shows the limit toast with 5 and 3, while entering 2 raises
            // FreeProductSelected with 2.
            if (e.MtQuantityOrderTaking.GetValueOrDefault() <= 0)
            {
                ControlUtils.ShowToast(Activity, GetString(Resource.String.toastEnterValidProductQuantity));
                return;
            }
            if (e.MtQuantityOrderTaking.GetValueOrDefault() > option.MtQuantity)
            {
                ControlUtils.ShowToast(Activity, GetString(Resource.String.toastInvalidQuantityPromotionLimit).With(e.MtQuantityOrderTaking.GetValueOrDefault(), option.MtQuantity));
                return;
            }

            OnFreeProductSelected(option, e.Product.IdProduct, (long)e.MtQuantityOrderTaking.Value);
        }

        /// <summary>
        /// Kept because the search activity returns only a product id, and OnActivityResult needs
        /// the option to pair it with.
        /// </summary>
        private PRM.PromoFreeProductOptions LastSelectedFreeProductOption { get; set; }
        private void ShowProductSearchForFreeProductSelection(PRM.PromoFreeProductOptions freeProductOption)
        {
            LastSelectedFreeProductOption = freeProductOption;

            // The product group and the order's customer, delivery, contract and date are passed
            // to the search as extras.
            var intent = new Intent(Activity, typeof(ProductSearchActivity))
                         .PutExtra("IdProductGroupLongKey", freeProductOption.IdProductGroup)
                         .PutExtra("IdCustomerLongKey", Order.IdCustomer)
                         .PutExtra("IdCustomerDeliveryLongKey", Order.IdCustomerDelivery)
                         .PutExtra("IdContractLongKey", Order.IdContract)
                         .PutExtra("DtOrderKey", Order.DtOrder);

            StartActivityForResult(intent, FreeProductOptionRequestCode);
        }
        public override void OnActivityResult(int requestCode, int resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);

            // A cancelled search leaves everything unchanged.
            if (resultCode != (int)Android.App.Result.Ok)
                return;

            if (requestCode == FreeProductOptionRequestCode)
            {
                // A missing extra reads as 0, which is treated as no product chosen.
                var idSelectedProduct = data.GetLongExtra("IdProductLongKey", 0);
                if (idSelectedProduct != 0)
                    ShowProductEntry(LastSelectedFreeProductOption, idSelectedProduct);
                else
                    ControlUtils.ShowToast(Activity, GetString(Resource.String.toastProductNotSelectedForPromotion));
            }
        }
        private void SetControlsAndEvents(View view)
        {
            rcvPromotion = view.FindViewById<RecyclerView>(Resource.Id.rcvPromotion);
        }
        private void StartUp()
        {
            PromotionListAdapter = new OrderPromotionListAdapter();
            PromotionListAdapter.ApplyRequested += PromotionListAdapter_ApplyRequested;
            PromotionListAdapter.UnapplyRequested += PromotionListAdapter_UnapplyRequested;
            rcvPromotion.SetLayoutManager(new LinearLayoutManager(Activity, LinearLayoutManager.Vertical, false));
            rcvPromotion.SetAdapter(PromotionListAdapter);
        }
        private void ShowProductEntry(PRM.PromoFreeProductOptions freeOption, long? idSelectedProduct)
        {
            var selectedProduct = PRD.ProductCache.GetInstance(idSelectedProduct);

            ProductEntryDialog.EntryItem.Product = selectedProduct;
            ProductEntryDialog.EntryItem.IdUnitOrderTaking = freeOption.IdUnit;
            productEntryDialog.EntryItem.FlUnitMandatory = true;
            ProductEntryDialog.EntryItem.MtQuantityOrderTaking = freeOption.MtQuantity;
            ProductEntryDialog.EntryItem.Customer = Order.CustomerDelivery;
            ProductEntryDialog.EntryItem.Contract = Order.Contract;
            ProductEntryDialog.DataTag = freeOption;

            ProductEntryDialog.Show(Activity.SupportFragmentManager, "ProductEntryDialog");
        }

        /// <summary>
        /// Must run after OnCreateView, for example from a FragmentReady handler, because
        /// PromotionListAdapter is null until StartUp creates it.
        /// </summary>
        public void SetOrder(ORD.Order order)
        {
            Order = order;
            PromotionListAdapter.Order = order;

            RefreshFragment();
        }
        /// <summary>
        /// Refreshing is delegated entirely to the adapter, which reads the same Order the fragment
        /// modifies.
        /// </summary>
        public void RefreshFragment()
        {
            PromotionListAdapter.RefreshAdapter();
        }
    }
}
