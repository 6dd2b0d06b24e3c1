/*
 * Screen where the user searches the cached product list and picks one product, which is returned
 * to the calling activity. Filter events from the ProductFilterView and text typed in the toolbar
 * SearchView both write criteria into ProductSearchAdapter and ask it to refresh. Filter changes
 * refresh at once. Typing goes through a keyed, delayed refresh so that only the latest keystroke
 * updates the list. Choosing a product that has an id ends the activity with Result.Ok and that id
 * in the result intent.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V4.View;
using Android.Support.V7.Widget;
using Android.Support.V7.Widget.Helper;
using Android.Text.Format;
using Android.Views;
using Android.Widget;
using Com.Bumptech.Glide.Load.Resource;
using ZenviRo.Droid.Activities;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Views;
using Com.Nostra13.Universalimageloader.Core;
using static ZenviRo.Droid.ControlLibrary.ControlUtils;

namespace ZenviRo.Droid.UI.Order
{
    [Activity(Label = "@string/ProductSearchActivity_Title", WindowSoftInputMode = SoftInput.AdjustNothing, ConfigurationChanges = Android.Content.PM.ConfigChanges.ScreenSize | Android.Content.PM.ConfigChanges.Orientation)]
    public partial class ProductSearchActivity : BaseActivity
    {
        /// <summary>
        /// Intent extra names. IdProductLongKey is the name under which the chosen product id is
        /// put into the result intent.
        /// </summary>
        public const string IdProductGroupLongKey = "IdProductGroupLongKey";
            public const string IdCustomerLongKey = "IdCustomerLongKey";
            public const string IdCustomerDeliveryLongKey = "IdCustomerDeliveryLongKey";
            public const string IdContractLongKey = "IdContractLongKey";
            public const string DtOrderKey = "DtOrderKey";
            public const string IdProductLongKey = "IdProductLongKey";

        private ProductSearchAdapter ProductSearchAdapter { get; set; }

        private global::PRD.ProductGroup ProductGroup { get; set; }
        private List<global::PRD.ProductCache> Products { get; set; }

        public ProductFilterView pfvCategories { get; set; }
        public RecyclerView rcvProduct { get; set; }
        private Android.Support.V7.Widget.SearchView mnuSvProductSearch { get; set; }

        /// <summary>
        /// The layout is set before the controls are looked up, and the controls and filter events
        /// are wired before StartUp runs.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            this.SetContentView(Resource.Layout.ProductSearchActivity);
            SetControlsAndEvents();
            StartUp();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.SearchMenu, menu);
            // The SearchView only exists once the menu is inflated, so its text handlers are
            // attached here rather than in OnCreate.
            var mnuSearch = menu.FindItem(Resource.Id.menu_sv_search);
            this.mnuSvProductSearch = MenuItemCompat.GetActionView(mnuSearch) as Android.Support.V7.Widget.SearchView;
            this.mnuSvProductSearch.QueryTextChange += MnuSvProductSearch_QueryTextChange;
            // On submit, the focus is cleared and the event is marked handled so the SearchView
            // skips its default submit action. The list is already refreshed by QueryTextChange.
            this.mnuSvProductSearch.QueryTextSubmit += (s,e)=> {
                mnuSvProductSearch.ClearFocus();
                e.Handled = true;
            };
            return base.OnCreateOptionsMenu(menu);
        }

        public override int? ToolbarTitleTextAppearanceResourceId => Resource.Style.ToolbarTitleAppearance;
        public override int? ToolbarBackgroundColorResourceId => Resource.Drawable.Custom_Toolbar_AppTheme;
        public override int? ToolbarIconResourceId => Resource.Drawable.ic_menu_arrow_back_white_24dp;

        public GenericSpinnerAdapter<global::PRD.BusinessCategory> CategoryAdapter { get; private set; }
        public GenericSpinnerAdapter<global::PRD.Category> BrandAdapter { get; private set; }
        public GenericSpinnerAdapter<global::PRD.Category> SizeAdapter { get; private set; }

        private void SetControlsAndEvents()
        {
            pfvCategories = FindViewById<ProductFilterView>(Resource.Id.pfvCategories);
            rcvProduct = FindViewById<RecyclerView>(Resource.Id.rcvProduct);

            // A RecyclerView needs a layout manager to show any items; this one stacks products
            // vertically.
            rcvProduct.SetLayoutManager(new LinearLayoutManager(this));

            pfvCategories.BrandSelected += PfvCategories_BrandSelected;
            pfvCategories.CategorySelected += PfvCategories_CategorySelected;
            pfvCategories.SizeSelected += PfvCategories_SizeSelected;
        }

        /// <summary>
        /// Products without an IdProduct are ignored, so the screen stays open and the caller never
        /// receives a missing id.
        /// </summary>
        private void ProductSearchAdapter_ItemClick(object sender, PRD.ProductCache e)
        {
            if (!e.IdProduct.HasValue)
                return;

            var intent = new Intent();
            intent.PutExtra(IdProductLongKey, e.IdProduct.Value );
            SetResult(Result.Ok, intent);
            Finish();
        }

        /// <summary>
        /// Only the size filter changes here; the category and brand filters keep their earlier
        /// values.
        /// </summary>
        private void PfvCategories_SizeSelected(object sender, long? e)
        {
            ProductSearchAdapter.IdCategory7 = e;
            ProductSearchAdapter.RefreshProducts();
        }

        /// <summary>
        /// A brand change sets IdCategory3 and IdCategory7 and leaves IdBusinessCategory1 as it
        /// was.
        /// </summary>
        private void PfvCategories_BrandSelected(long? IdCategory3, long? IdCategory7)
        {
            ProductSearchAdapter.IdCategory3 = IdCategory3;
            ProductSearchAdapter.IdCategory7 = IdCategory7;
            ProductSearchAdapter.RefreshProducts();
        }

        /// <summary>
        /// A category change replaces all three filter ids, including setting them to null, which
        /// turns that filter off.
        /// </summary>
        private void PfvCategories_CategorySelected(long? IdBusinessCategory1, long? IdCategory3, long? IdCategory7)
        {
            ProductSearchAdapter.IdBusinessCategory1 = IdBusinessCategory1;
            ProductSearchAdapter.IdCategory3 = IdCategory3;
            ProductSearchAdapter.IdCategory7 = IdCategory7;
            ProductSearchAdapter.RefreshProducts();
        }

        /// <summary>
        /// Each keystroke stores a fresh key as LastSearchKey before the refresh starts. After its
        /// delay, a refresh applies only if its key is still the latest. For example, typing "a"
        /// then "b" within 500 ms gives keys K1 and K2. The K1 refresh wakes up, sees LastSearchKey
        /// is K2, and does nothing, so only the K2 refresh updates the list.
        /// </summary>
        private async void MnuSvProductSearch_QueryTextChange(object sender, Android.Support.V7.Widget.SearchView.QueryTextChangeEventArgs e)
        {
            string searchKey = Guid.NewGuid().ToString();
            ProductSearchAdapter.LastSearchKey = searchKey;
            // SearchText is set right away, so whichever refresh finally applies filters with the
            // current query text.
            ProductSearchAdapter.SearchText = mnuSvProductSearch.Query;
            await ProductSearchAdapter.RefreshProductsAsync(searchKey);
        }

    }
}
