/*
 * Lists an AEP's products and lets the user re-sort them by clicking the id or the name header.
 * StartUp loads the products for the id stored by NewInstance and chooses between the products
 * block and a no-data panel. Each header click flips that header's own direction flag, rotates
 * that header's arrow and replaces the adapter's Items with a reordered copy. The two flags are
 * independent, so clicking one header leaves the other header's flag and arrow unchanged.
 */
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Adapters;
using System;
using System.Linq;
using static ZenviRo.Droid.Library.Global;

namespace ZenviRo.Droid.Fragments
{
    public class AepDetailProductsFragment : V4FragmentBase
    {
        #region IntentKeys
        public const string IdAepLongKey = "aep_products_fragment_id_aep_long_key";
        #endregion

        private LinearLayout llAepTradeItemId;
        private ImageView ivAepTradeItemIdDropdown;
        private LinearLayout llAepTradeItemName;
        private ImageView ivAepTradeItemNameDropdown;
        private RecyclerView rcvAepProductsList;
        private LinearLayout llProducts, llNoData;

        private AepProductsAdapter productsAdapter;
        /// <summary>
        /// Both flags start true and are flipped before use. The first click on a header therefore
        /// makes its flag false, which sorts ascending and turns the arrow down.
        /// </summary>
        private bool sortByIdAsc = true;
        private bool sortByNameAsc = true;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.AepDetailProductsFragment, container, false);
            SetControlsAndEvents(view);
            StartUp();
            return view;
        }

        public static AepDetailProductsFragment NewInstance(long idAep)
        {
            AepDetailProductsFragment fragment = new AepDetailProductsFragment();
            Android.OS.Bundle args = new Android.OS.Bundle(1);
            args.PutLong(IdAepLongKey, idAep);
            fragment.Arguments = args;
            return fragment;
        }

        private void SetControlsAndEvents(View view)
        {
            llProducts = view.FindViewById<LinearLayout>(Resource.Id.llProducts);
            llNoData = view.FindViewById<LinearLayout>(Resource.Id.llNoData);
            llAepTradeItemId = view.FindViewById<LinearLayout>(Resource.Id.llAepTradeItemId);
            ivAepTradeItemIdDropdown = view.FindViewById<ImageView>(Resource.Id.ivAepTradeItemIdDropdown);
            llAepTradeItemName = view.FindViewById<LinearLayout>(Resource.Id.llAepTradeItemName);
            ivAepTradeItemNameDropdown = view.FindViewById<ImageView>(Resource.Id.ivAepTradeItemNameDropdown);
            rcvAepProductsList = view.FindViewById<RecyclerView>(Resource.Id.rcvAepProductsList);
            rcvAepProductsList.SetLayoutManager(new LinearLayoutManager(Activity, LinearLayoutManager.Vertical, false));

            // Handlers are attached to the header layouts, so a click anywhere in a header row
            // triggers the sort.
            llAepTradeItemId.Click += LlAepTradeItemId_Click;
            llAepTradeItemName.Click += LlAepTradeItemName_Click;
        }

        private void StartUp()
        {
            productsAdapter = new AepProductsAdapter();
            rcvAepProductsList.SetAdapter(productsAdapter);

            var idAep = Arguments.GetLong(IdAepLongKey, 0);
            // Items is replaced wholesale here and on every sort, and the click handlers reorder
            // whatever list is current.
            productsAdapter.Items = SUR.AepProduct.RetrieveByIdAep(idAep);

            // With no products, the whole llProducts block is hidden and only the no-data panel
            // shows.
            if (productsAdapter.ItemCount != 0)
            {
                llProducts.Visibility = ViewStates.Visible;
                llNoData.Visibility = ViewStates.Gone;
            }
            else
            {
                llProducts.Visibility = ViewStates.Gone;
                llNoData.Visibility = ViewStates.Visible;
            }
        }

        private void LlAepTradeItemName_Click(object sender, EventArgs e)
        {
            // RotateDropdown receives the negated flag, so the arrow points down while the flag is
            // false. After the flip, true orders DsProduct descending and false ascending.
            // Example: the first click goes true to false, rotates the arrow 0 to 180 degrees and
            // sorts names A to Z.
            sortByNameAsc = !sortByNameAsc;
            RotateDropdown(ivAepTradeItemNameDropdown, !sortByNameAsc);
            if (sortByNameAsc)
                productsAdapter.Items = productsAdapter.Items.OrderByDescending(x => x.DsProduct).ToList();
            else
                productsAdapter.Items = productsAdapter.Items.OrderBy(x => x.DsProduct).ToList();
        }

        private void LlAepTradeItemId_Click(object sender, EventArgs e)
        {
            // Same scheme as the name header, keyed on IdProduct and driven by its own flag and
            // arrow.
            sortByIdAsc = !sortByIdAsc;
            RotateDropdown(ivAepTradeItemIdDropdown, !sortByIdAsc);
            if (sortByIdAsc)
                productsAdapter.Items = productsAdapter.Items.OrderByDescending(x => x.IdProduct).ToList();
            else
                productsAdapter.Items = productsAdapter.Items.OrderBy(x => x.IdProduct).ToList();
        }

        /// <summary>
        /// Rotates about the view's centre, from 0 to 180 degrees when rotateToDown is true and
        /// from 180 to 360 otherwise, which ends back at the upright angle. The pivot uses integer
        /// halves, e.g. a 48 px wide view pivots at 24. FillAfter keeps the final angle once the
        /// 200 ms animation ends.
        /// </summary>
        private void RotateDropdown(View viewToRotate, bool rotateToDown = false)
        {
            const int ANIMATION_DURATION = 200;
            float fromDeg = !rotateToDown ? 180 : 0;
            float toDeg = !rotateToDown ? 360 : 180;

            var rotateAnimation = new Android.Views.Animations.RotateAnimation(fromDeg, toDeg, viewToRotate.Width / 2, viewToRotate.Height / 2);
            rotateAnimation.Duration = ANIMATION_DURATION;
            rotateAnimation.FillAfter = true;
            viewToRotate.StartAnimation(rotateAnimation);
        }
    }
}
