/*
 * Drives a compound Android filter made of three cascading spinners (business category, brand,
 * size) and an "only existing" checkbox. The caller supplies distinct category/brand/size id
 * triples, and every refresh rebuilds the three lists: brands are narrowed by the chosen category,
 * and sizes by both the category and the brand. A previous choice stays selected when it is still
 * in the rebuilt list. Spinner changes raise events carrying the current ids. The checkbox state
 * lives in a static property shared by every instance, so a remembered or dealer-type default
 * state is reapplied when a handler registers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Widget;
using PRD;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.UI;

namespace ZenviRo.Droid.Views
{
    public class ProductFilterView : LinearLayout
    {
        /// <summary>
        /// Static, so it is shared across all instances and persists between them. It stays None
        /// until a dealer-type default or a user toggle sets it.
        /// </summary>
        public static CheckBoxState ChkOnlyExistingState { get; private set; } = CheckBoxState.None;

        public List<CategoryBrandSizeId> DistinctProductCategories { get; private set; } = new List<CategoryBrandSizeId>();

        public void SetDistinctProductCategories(List<CategoryBrandSizeId> value)
        {
            // The spinners are recomputed straight away, so callers get a consistent filter after
            // a single call.
            DistinctProductCategories.ReplaceAllExistingItems(value);
            RefreshCriterasAccordingToListedProducts();
        }

        /// <summary>
        /// Each of these three flags is true only when the matching spinner's previous selection
        /// survived the last refresh.
        /// </summary>
        public bool IsBusinessCategory1Selected { get; private set; }
        public bool IsCategory3Selected { get; private set; }
        public bool IsCategory7Selected { get; private set; }

        private TELREVIOSpinner spnCategory { get; set; }
        private GenericSpinnerAdapter<BusinessCategory> CategoryAdapter { get; set; }
        private TELREVIOSpinner spnBrand { get; set; }
        private GenericSpinnerAdapter<Category> BrandAdapter { get; set; }
        private TELREVIOSpinner spnSize { get; set; }
        private GenericSpinnerAdapter<Category> SizeAdapter { get; set; }
        private AppCompatCheckBox chkOnlyExisting { get; set; }

        public delegate void CategorySelectedHandler(long? IdBusinessCategory1, long? IdCategory3, long? IdCategory7);
        public delegate void BrandSelectedHandler(long? IdCategory3, long? IdCategory7);

        public event CategorySelectedHandler CategorySelected;
        public event BrandSelectedHandler BrandSelected;
        public event EventHandler<long?> SizeSelected;
        public event EventHandler<bool> OnlyExistingProductsCheckedChange;
        /// <summary>
        /// The handler is subscribed before the state is applied. If applying the state changes the
        /// checkbox, CheckedChange runs and the new handler already receives the value.
        /// </summary>
        public void RegisterOnlyExistingProductsCheckedChange(EventHandler<bool> handler)
        {
            OnlyExistingProductsCheckedChange += handler;
            SetChkOnlyExistingState();
        }

        public ProductFilterView(Context context) : base(context)
        {
            InitControl();
        }

        /// <summary>
        /// The attribute-taking constructors also read the XML attribute that can hide the
        /// checkbox.
        /// </summary>
        public ProductFilterView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            InitControl();
            LoadAttributes(attrs);
        }

        public ProductFilterView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            InitControl();
            LoadAttributes(attrs);
        }

        private void InitControl()
        {
            (Context.GetSystemService(Context.LayoutInflaterService) as LayoutInflater).Inflate(Resource.Layout.view_product_filter, this);
            AssignUIElements();
        }

        private void LoadAttributes(IAttributeSet attrs)
        {
            // The typed array is recycled in finally so it is released even if reading throws.
            // Invisible hides the checkbox but keeps its layout space.
            var a = Context.ObtainStyledAttributes(attrs, Resource.Styleable.ProductFilterView);
            try
            {
                var showOnlyExisting = a.GetBoolean(Resource.Styleable.ProductFilterView_AttrShowOnlyExisting, true);
                if (!showOnlyExisting)
                    chkOnlyExisting.Visibility = ViewStates.Invisible;
            }
            finally
            {
                a.Recycle();
            }
        }

        private void AssignUIElements()
        {
            spnCategory = FindViewById<TELREVIOSpinner>(Resource.Id.spnCategory);
            spnBrand = FindViewById<TELREVIOSpinner>(Resource.Id.spnBrand);
            spnSize = FindViewById<TELREVIOSpinner>(Resource.Id.spnSize);
            chkOnlyExisting = FindViewById<AppCompatCheckBox>(Resource.Id.chkOnlyExisting);

            spnCategory.ItemSelectedNew += SpnCategory_ItemSelectedNew;
            spnBrand.ItemSelectedNew += SpnBrand_ItemSelectedNew;
            spnSize.ItemSelectedNew += SpnSize_ItemSelectedNew;
            chkOnlyExisting.CheckedChange += ChkOnlyExisting_CheckedChange;

            // Each adapter gets an id selector (a null id becomes 0), a display-text selector and
            // a title string from resources.
            CategoryAdapter = new GenericSpinnerAdapter<BusinessCategory>(Context, bc => bc.IdBusinessCategory.GetValueOrDefault(), bc => bc.DsBusinessCategory, Context.GetString(Resource.String.txt_business_category));
            spnCategory.Adapter = CategoryAdapter;

            BrandAdapter = new GenericSpinnerAdapter<Category>(Context, c => c.IdCategory.GetValueOrDefault(), c => c.DsCategory, Context.GetString(Resource.String.txt_brand));
            spnBrand.Adapter = BrandAdapter;

            SizeAdapter = new GenericSpinnerAdapter<Category>(Context, c => c.IdCategory.GetValueOrDefault(), c => c.DsCategory, Context.GetString(Resource.String.txt_size));
            spnSize.Adapter = SizeAdapter;
        }

        private void SetChkOnlyExistingState()
        {
            // A default is chosen only when no state exists yet. Salesman, SuperMarket and
            // Pharmacy get Checked, FarmersMarket gets UnChecked, and any other dealer type leaves
            // None so the checkbox is not touched.
            if (ChkOnlyExistingState == CheckBoxState.None)
            {
                if (Library.Global.Agent.Dealer.DealerType == CUS.DealerTypes.Salesman ||
                    Library.Global.Agent.Dealer.DealerType == CUS.DealerTypes.SuperMarket ||
                    Library.Global.Agent.Dealer.DealerType == CUS.DealerTypes.Pharmacy)
                {
                    ChkOnlyExistingState = CheckBoxState.Checked;
                }

                if (Library.Global.Agent.Dealer.DealerType == CUS.DealerTypes.FarmersMarket)
                {
                    ChkOnlyExistingState = CheckBoxState.UnChecked;
                }
            }

            if (ChkOnlyExistingState != CheckBoxState.None && chkOnlyExisting != null)
            {
                // Convert.ToBoolean on the enum uses its underlying value: Checked (1) gives true
                // and UnChecked (0) gives false. None (-1) would give true, which is why the guard
                // above excludes it.
                chkOnlyExisting.Checked = Convert.ToBoolean(ChkOnlyExistingState);
            }
        }

        private void SpnCategory_ItemSelectedNew(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // The refresh runs before the event is raised so the reported brand and size ids match
            // the narrowed lists. For example, if the old brand is not under the new category, it
            // is deselected and the event reports a null brand.
            RefreshCriterasAccordingToListedProducts();
            CategorySelected?.Invoke(spnCategory.SelectedItem<BusinessCategory>()?.IdBusinessCategory, spnBrand.SelectedItem<Category>()?.IdCategory, spnSize.SelectedItem<Category>()?.IdCategory);
        }

        private void SpnBrand_ItemSelectedNew(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            RefreshCriterasAccordingToListedProducts();
            // A brand change only affects the size list, but the full cascade is recomputed
            // anyway.
            BrandSelected?.Invoke(spnBrand.SelectedItem<Category>()?.IdCategory, spnSize.SelectedItem<Category>()?.IdCategory);
        }

        private void SpnSize_ItemSelectedNew(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // No refresh is needed here because no other list depends on the size.
            SizeSelected?.Invoke(sender, spnSize.SelectedItem<Category>()?.IdCategory);
        }

        private void ChkOnlyExisting_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            // The choice is recorded statically so later instances and registrations reuse it
            // instead of the dealer-type default.
            ChkOnlyExistingState = chkOnlyExisting.Checked ? CheckBoxState.Checked : CheckBoxState.UnChecked;

            if (OnlyExistingProductsCheckedChange != null)
            {
                OnlyExistingProductsCheckedChange?.Invoke(sender, chkOnlyExisting.Checked);
            }
        }

        /// <summary>
        /// Each level reads the selection just fixed on the level above and uses it to filter the
        /// level below. A null id at any level means that level does not narrow the next one.
        /// </summary>
        private void RefreshCriterasAccordingToListedProducts()
        {
            var previousCategoryId = spnCategory.SelectedItem<BusinessCategory>()?.IdBusinessCategory;
            var businessCategories = BusinessCategory.RetrieveByIdList(DistinctProductCategories.Select(c => c.IdBusinessCategory1).Distinct().ToList());
            CategoryAdapter.Items.ReplaceAllExistingItems(businessCategories, true);
            CategoryAdapter.NotifyDataSetChanged();
            IsBusinessCategory1Selected = SetSelectedValueIfAvaliable(spnCategory, businessCategories, bc => bc.IdBusinessCategory.Equals(previousCategoryId));

            // The category is re-read after reselection. For example, with triples (1,10,100),
            // (1,11,101) and (2,12,102), category 2 selected and the data replaced by only
            // category-1 triples, the category is cleared. This id is then null and both brands 10
            // and 11 are listed.
            previousCategoryId = spnCategory.SelectedItem<BusinessCategory>()?.IdBusinessCategory;
            var previousBrandId = spnBrand.SelectedItem<Category>()?.IdCategory;
            var brands = Category.RetrieveByIdList(DistinctProductCategories.Where(c => previousCategoryId == null || c.IdBusinessCategory1.Equals(previousCategoryId)).Select(c => c.IdCategory3).Distinct().ToList());
            BrandAdapter.Items.ReplaceAllExistingItems(brands, true);
            BrandAdapter.NotifyDataSetChanged();
            IsCategory3Selected = SetSelectedValueIfAvaliable(spnBrand, brands, c => c.IdCategory.Equals(previousBrandId));

            previousBrandId = spnBrand.SelectedItem<Category>()?.IdCategory;
            var previousSizeId = spnSize.SelectedItem<Category>()?.IdCategory;
            // Sizes must match both the surviving category and the surviving brand. Each null id
            // drops its condition.
            var sizes = Category.RetrieveByIdList(DistinctProductCategories.Where(c => (previousCategoryId == null || c.IdBusinessCategory1.Equals(previousCategoryId)) && (previousBrandId == null || c.IdCategory3.Equals(previousBrandId))).Select(c => c.IdCategory7).Distinct().ToList());
            SizeAdapter.Items.ReplaceAllExistingItems(sizes, true);
            SizeAdapter.NotifyDataSetChanged();
            IsCategory7Selected = SetSelectedValueIfAvaliable(spnSize, sizes, c => c.IdCategory.Equals(previousSizeId));
        }

        private bool SetSelectedValueIfAvaliable<T>(TELREVIOSpinner spinner, List<T> items, Predicate<T> predicate)
        {
            int itemIndex = items.FindIndex(predicate);
            // List index i maps to spinner position i+1. A match at index 2 selects position 3,
            // and no match passes -1.
            int selectedPosition = itemIndex > -1 ? itemIndex + 1 : -1;
            spinner.SetSelectedPositionWithoutEvent(selectedPosition);
            return itemIndex > -1;
        }

        public class CategoryBrandSizeId
        {
            public long? IdBusinessCategory1 { get; set; }
            public long? IdCategory3 { get; set; }
            public long? IdCategory7 { get; set; }

            /// <summary>
            /// Products are grouped by their three ids so each combination appears once. For
            /// example, five products sharing (1,10,100) yield one triple.
            /// </summary>
            public static List<CategoryBrandSizeId> FromProducts(List<ProductCache> products)
            {
                return products.GroupBy(p => new { p.IdBusinessCategory1, p.IdCategory3, p.IdCategory7 }).Select(g => new CategoryBrandSizeId { IdBusinessCategory1 = g.Key.IdBusinessCategory1, IdCategory3 = g.Key.IdCategory3, IdCategory7 = g.Key.IdCategory7 }).ToList();
            }
        }

        /// <summary>
        /// None (-1) means no state has been decided yet. UnChecked and Checked line up with
        /// 0/false and 1/true for Convert.ToBoolean.
        /// </summary>
        public enum CheckBoxState
        {
            None = -1,
            UnChecked = 0,
            Checked = 1
        }
    }
}
