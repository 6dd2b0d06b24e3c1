/*
 * Hosts order editing for one customer as tabbed pages. OnCreate reads the customer, visit, order
 * and push-promotion ids from the intent and turns 0 into null. It then builds the pager adapter
 * and its event handlers before Startup attaches that adapter to the ViewPager and TabLayout, and
 * it shows blocking warnings last. Adapter events decide whether the activity closes with an Ok
 * result or moves to the basket tab. Leaving asks for confirmation whenever the order or the
 * customer balance has any details.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using CUS;
using System;
using System.Linq;
using Android.Support.V4.App;
using ZenviRo.Droid.Activities;
using System.Threading.Tasks;
using Android.Support.V4.View;
using Android.Widget;
using Android.Views;
using ZenviRo.Droid.UI.Order;
using Android.Support.Design.Widget;
using ORD;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;

namespace ZenviRo.Droid.UI
{

    [Activity(Label = "@string/OrderActivity_Title", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, WindowSoftInputMode = Android.Views.SoftInput.AdjustPan | Android.Views.SoftInput.StateHidden)]
    public class OrderActivity : BaseActivity
    {
        /// <summary>
        /// Intent extra names under which callers put long ids.
        /// </summary>
        public const string KeyOrderActivityIdCustomer = "KeyOrderActivityIdCustomer";
        public const string KeyOrderActivityIdVisit = "KeyOrderActivityIdVisit";
        public const string KeyOrderActivityIdOrder = "KeyOrderActivityIdOrder";
        public const string KeyOrderActivityIdAsmPushPromotion = "KeyOrderActivityIdAsmPushPromotion";

        private OrderActivityPagerAdapter OrderActivityPagerAdapter;
        private ViewPager OrderTabViewPager;
        private TabLayout OrderTabLayout;

        private Customer Customer { get; set; }
        private long? IdVisit { get; set; }
        private long? IdOpenedOrder { get; set; }
        private long? IdSelectedAsmPushPromotionId { get; set; }

		protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.OrderActivity);

            // GetLongExtra returns 0 when a key is missing, so 0 means "not given".
            Customer = Customer.GetInstance(Intent.GetLongExtra(KeyOrderActivityIdCustomer, 0));
            IdVisit = Intent.GetLongExtra(KeyOrderActivityIdVisit, 0);
            IdOpenedOrder = Intent.GetLongExtra(KeyOrderActivityIdOrder, 0);
            IdSelectedAsmPushPromotionId = Intent.GetLongExtra(KeyOrderActivityIdAsmPushPromotion, 0);

            // Turning 0 into null lets later checks test for null, e.g. an intent without the
            // order key leaves IdOpenedOrder null.
            IdVisit = IdVisit == 0 ? null : IdVisit;
            IdOpenedOrder = IdOpenedOrder == 0 ? null : IdOpenedOrder;
            IdSelectedAsmPushPromotionId = IdSelectedAsmPushPromotionId == 0 ? null : IdSelectedAsmPushPromotionId;

			SetControlsAndEvents();
            Startup();
            ShowWarningsAndErrors();
		}

        /// <summary>
        /// Each check below runs on its own and shows its own dialog, and several of them can apply
        /// at once.
        /// </summary>
        private void ShowWarningsAndErrors()
        {
            // Проверка, если не смогли открыть, что был заказ, но кем-то уже закрыт, было бы неплохо тогда закрыть данную активити. 
            // Узнать возможно ли открыть заказ

            if (IdOpenedOrder != null)
            {
                // An opened id whose loaded order has a null IdOrder cannot be opened; closing the
                // notification finishes the activity.
                if (ORD.Order.GetInstance(IdOpenedOrder).IdOrder == null)
                {
                    ControlUtils.NotificationShow(this, Resources.GetString(Resource.String.OrderActivity_ErrorMessageOpenNotUploadedOrderIsClosed).With(IdOpenedOrder), Resource.String.Message_Error, () =>
                    {
                        Finish();
                    });
                }
            }

            // A new order for a customer marked virtual on the route gets a confirmation. Only the
            // last callback closes the activity; the other is null.
            if (IdOpenedOrder == null && Customer.IsVirtualOnRoute)
            {
                ControlUtils.ConfirmShow(this, Resources.GetString(Resource.String.OrderActivity_WarningMessageVirtualRoute), Resource.String.Message_Warning, null, () =>
                {
                    Finish();
                });
            }

            // Показываем сообщения о проблемах с клиентом до начала оформления заказа
            if (Customer.CustomerAttribute.FlBlockedForOrder)
            {
                // For one particular company value the block is a notification that always ends
                // the activity; for other companies it is a confirmation where only one choice
                // closes it.
                if (Global.User.Company == Companies.Fensavel)
                {
                    ControlUtils.NotificationShow(this, Resources.GetString(Resource.String.OrderActivity_AlertMessageBlockedForOrder), Resource.String.Message_Warning, () =>
                    {
                        Finish();
                    });
                }
                else
                {
                    ControlUtils.ConfirmShow(this, Resources.GetString(Resource.String.OrderActivity_AlertMessageBlockedForOrderFree), Resource.String.Message_Warning, null, () =>
                    {
                        Finish();
                    });
                }
            }

            // A direct customer needs at least one contract valid at the current time; the dialogs
            // follow the same company split as above.
            if (Customer.IsDirectCustomer && !Customer.GetValidContractCustomers(DateTime.Now).Any())
            {
                if (Global.User.Company == Companies.Fensavel)
                {
                    ControlUtils.NotificationShow(this, Resources.GetString(Resource.String.OrderActivity_AlertMessageNoContract), Resource.String.Message_Warning, () =>
                    {
                        Finish();
                    });
                }
                else
                {
                    ControlUtils.ConfirmShow(this, Resources.GetString(Resource.String.OrderActivity_AlertMessageNoContractFree), Resource.String.Message_Warning, null, () =>
                    {
                        Finish();
                    });
                }
            }
        }


        public override int? ToolbarTitleTextAppearanceResourceId { get { return ZenviRo.Droid.Resource.Style.ToolbarTitle; } }
        public override int? ToolbarSubTitleTextAppearanceResourceId { get { return ZenviRo.Droid.Resource.Style.ToolbarSubTitle; } }
        public override int? ToolbarIconResourceId { get { return Resource.Drawable.icon_order; } }
        public override int? ToolbarBackgroundColorResourceId { get { return Resource.Color.ColorPrimary; } }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            int id = item.ItemId;

            // The toolbar's home arrow goes through OnBackPressed, so the unsaved-data
            // confirmation applies there too.
            if (id == Android.Resource.Id.Home)
            {
                this.OnBackPressed();
                return true;
            }

            return false;
        }

        public override void OnBackPressed()
        {
            // The keyboard is hidden before any dialog appears over it.
            Extension.HideKeyboard(this);

            // Any line in the order or in the customer balance counts as unsaved input;
            // base.OnBackPressed then runs only from the confirmation's callback.
            if (OrderActivityPagerAdapter.Order.OrderDetails.Any() || OrderActivityPagerAdapter.CustomerBalance.Details.Any())
            {
                // Это когда чем-то нужно заполнить заказ и когда нужна возможность передумать
                ControlUtils.ConfirmShow(this, Resource.String.OrderActivity_MessageAreYouSureYouWantToExitWithoutSaving, Resource.String.Message_Question, () =>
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
            // Receives the intent values. It must exist before Startup, which assigns it to the
            // pager, and before OnBackPressed reads its order.
            OrderActivityPagerAdapter = new OrderActivityPagerAdapter(SupportFragmentManager, this, Customer, IdVisit, IdOpenedOrder, IdSelectedAsmPushPromotionId);

            OrderTabViewPager = FindViewById<ViewPager>(Resource.Id.OrderTabViewPager);
            OrderTabLayout = FindViewById<TabLayout>(Resource.Id.OrderTabLayout);

            OrderActivityPagerAdapter.OrderSaved += (s, e) =>
            {
                // When the save allows finishing, an Ok result goes back to the caller; otherwise
                // the pager scrolls smoothly to the basket tab.
                if (e.ActivityCouldBeFinished)
                {
                    SetResult(Result.Ok);
                    Finish();
                }
                else
                {
                    OrderTabViewPager.SetCurrentItem((int)OrderActivityPagerAdapter.OrderFragments.OrderBasket, true);
                }
            };

            OrderActivityPagerAdapter.OrderCanceled += (s, e) => {
                Finish();
            };

            OrderTabViewPager.PageSelected += (s, e) => {
                // The options menu is rebuilt on each page change so it can reflect the current
                // page.
                this.InvalidateOptionsMenu();
            };

        }

        private void Startup()
        {
            SetSubtitle(Customer.DsCustomer);

            OrderTabViewPager.Adapter = OrderActivityPagerAdapter;
            // A limit equal to the page count keeps every page alive, so page state survives tab
            // switches.
            OrderTabViewPager.OffscreenPageLimit = OrderActivityPagerAdapter.Fragments.Count;

            // SetupWithViewPager creates the tabs from the adapter; it must come before
            // UpdateTabLayoutWithCustomView, which fetches those tabs by index.
            OrderTabLayout.SetupWithViewPager(OrderTabViewPager);
            UpdateTabLayoutWithCustomView();
        }

        private void UpdateTabLayoutWithCustomView()
        {
            // Each key, cast to int, is used as the tab index, so keys must match pager positions.
            foreach (var key in OrderActivityPagerAdapter.Fragments.Keys)
            {
                var fragmentHolder = OrderActivityPagerAdapter.Fragments[key];
                var customTab = (LinearLayout)LayoutInflater.From(this).Inflate(Resource.Layout.OrderActivityTabHeaderLayout, null);
                var ivIcon = customTab.FindViewById<ImageView>(Resource.Id.ivIcon);
                var tvTitle = customTab.FindViewById<TextView>(Resource.Id.tvTitle);
                var tvBadge = customTab.FindViewById<TextView>(Resource.Id.tvBadge);

                ivIcon.SetImageResource(fragmentHolder.Icon);
                tvTitle.Text = fragmentHolder.Title;
                customTab.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
                OrderTabLayout.GetTabAt((int)key).SetCustomView(customTab);

                // The holder keeps the badge view so the page can update its count later.
                fragmentHolder.tvBadge = tvBadge;
            }

            // The TabLayout's first child is the strip holding the tab views; clearing their
            // padding lets each custom view fill its tab.
            var tabLayout = (LinearLayout)OrderTabLayout.GetChildAt(0);

            for (int i = 0; i < tabLayout.ChildCount; i++)
            {
                tabLayout.GetChildAt(i).SetPadding(0, 0, 0, 0);
            }
        }
    }
}
