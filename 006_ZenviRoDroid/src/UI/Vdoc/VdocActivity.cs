/*
 * Hosts a tabbed screen for one customer. It reads the customer, visit and transaction ids from
 * the launching intent, builds a pager adapter from them, and binds that adapter to a ViewPager
 * and its TabLayout. It then swaps each tab for a custom view with an icon, a title and a badge,
 * and hands the badge TextView back to the fragment holder. SetControlsAndEvents must run before
 * Startup, because Startup uses the adapter and views it creates. Leaving the screen asks for
 * confirmation when the adapter's order has details.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.View;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Activities;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;
using System;
using System.Linq;

namespace ZenviRo.Droid.UI.Vdoc
{
    [Activity(Label = "@string/VdocActivity_Title",
              ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize,
              WindowSoftInputMode = SoftInput.StateHidden | SoftInput.AdjustPan)]
    public class VdocActivity : BaseActivity
    {
        public const string KeyVdocActivityIdCustomer = "KeyVdocActivityIdCustomer";
        public const string KeyVdocActivityIdVisit = "KeyVdocActivityIdVisit";
        public const string KeyVdocActivityIdTransaction = "KeyVdocActivityIdTransaction";

        private VdocActivityPagerAdapter VdocActivityPagerAdapter;

        private ViewPager VdocTabViewPager;
        private TabLayout VdocTabLayout;

        private CUS.Customer Customer { get; set; }
        private long? IdVisit { get; set; }
        private long? IdTransaction { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.VdocActivity);

            Customer = CUS.Customer.GetInstance(Intent.GetLongExtra(KeyVdocActivityIdCustomer, 0));
            IdVisit = Intent.GetLongExtra(KeyVdocActivityIdVisit, 0);
            IdTransaction = Intent.GetLongExtra(KeyVdocActivityIdTransaction, 0);
            // GetLongExtra returns 0 when an extra is missing, so a missing id and an id of 0 both
            // become null. For example, an intent without KeyVdocActivityIdVisit leaves IdVisit
            // null.
            IdVisit = IdVisit == 0 ? null : IdVisit;
            IdTransaction = IdTransaction == 0 ? null : IdTransaction;

            SetControlsAndEvents();
            Startup();
        }
        public override int? ToolbarTitleTextAppearanceResourceId => Resource.Style.TextAppearance_ToolbarTitle;
        public override int? ToolbarSubTitleTextAppearanceResourceId => Resource.Style.TextAppearance_ToolbarSubTitle;
        public override int? ToolbarIconResourceId => Resource.Drawable.VectorShoppingCartSubtract;
        public override int? ToolbarBackgroundColorResourceId => Resource.Color.colorAppToolbar;

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The toolbar's Home button goes through OnBackPressed, so it gets the same
            // unsaved-order confirmation as the hardware back key.
            if (item.ItemId == Android.Resource.Id.Home)
            {
                OnBackPressed();
                return true;
            }
            return false;
        }
        public override void OnBackPressed()
        {
            this.HideKeyboard();
            // With at least one order detail, the base back action runs only from the confirm
            // dialog's callback. With none, the screen closes at once.
            if (VdocActivityPagerAdapter.Order.OrderDetails.Any())
            {
                ControlUtils.ConfirmShow(this, Resource.String.VdocActivity_ExitMessage, Resource.String.Confirm, () =>
                {
                    base.OnBackPressed();
                });
            }
            else
            {
                base.OnBackPressed();
            }
        }
        private void SetControlsAndEvents()
        {
            VdocActivityPagerAdapter = new VdocActivityPagerAdapter(SupportFragmentManager, this, Customer, IdVisit, IdTransaction);
            VdocTabViewPager = FindViewById<ViewPager>(Resource.Id.VdocTabViewPager);
            VdocTabLayout = FindViewById<TabLayout>(Resource.Id.VdocTabLayout);
            VdocTabViewPager.PageSelected += (s, e) =>
            {
                // Each page change rebuilds the options menu for the newly selected page.
                InvalidateOptionsMenu();
            };
        }
        private void Startup()
        {
            SetSubtitle(Customer.DsCustomer);

            VdocTabViewPager.Adapter = VdocActivityPagerAdapter;
            // Setting the offscreen limit to the fragment count keeps every page alive instead of
            // destroying pages that scroll off screen.
            VdocTabViewPager.OffscreenPageLimit = VdocActivityPagerAdapter.Fragments.Count;
            // This creates the tabs from the adapter. It must come before
            // UpdateTabLayoutWithCustomView, which fetches those tabs by index.
            VdocTabLayout.SetupWithViewPager(VdocTabViewPager);

            UpdateTabLayoutWithCustomView();
        }

        private void UpdateTabLayoutWithCustomView()
        {
            foreach (VdocActivityPagerAdapter.VdocFragments fragmentNumber in VdocActivityPagerAdapter.Fragments.Keys)
            {
                VdocActivityPagerAdapter.VdocFragmentHolder fragmentHolder = VdocActivityPagerAdapter.Fragments[fragmentNumber];

                LinearLayout VdocTabView = (LinearLayout)LayoutInflater.From(this).Inflate(Resource.Layout.VdocTabView, null);
                ImageView VdocTabViewIcon = VdocTabView.FindViewById<ImageView>(Resource.Id.VdocTabViewIcon);
                TextView VdocTabViewTitle = VdocTabView.FindViewById<TextView>(Resource.Id.VdocTabViewTitle);
                TextView VdocTabViewBadge = VdocTabView.FindViewById<TextView>(Resource.Id.VdocTabViewBadge);

                VdocTabViewIcon.SetImageResource(fragmentHolder.Icon);
                VdocTabViewTitle.Text = fragmentHolder.Title;
                VdocTabView.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

                // Each enum key's numeric value is used as the tab position, so the key values
                // must match the adapter's page order.
                VdocTabLayout.GetTabAt((int)fragmentNumber).SetCustomView(VdocTabView);
                // Keeps the badge view on the holder so the holder can later show a badge on its
                // own tab.
                fragmentHolder.tvBadge = VdocTabViewBadge;
            }

            // The TabLayout's first child holds the tab views. Their padding is cleared so the
            // custom views can fill each tab.
            LinearLayout layout = (LinearLayout)VdocTabLayout.GetChildAt(0);
            for (int i = 0; i < layout.ChildCount; i++)
            {
                layout.GetChildAt(i).SetPadding(0, 0, 0, 0);
            }
        }
    }
}
