/*
 * Shows one AEP as four swipeable pages, with a radio-button tab strip kept in step with them.
 * OnCreate inflates the layout and SetControlsAndEvents finds the views and hooks both change
 * events. Only then does StartUp read the intent extras and attach the pager adapter. Tapping a
 * tab moves the pager, and swiping checks the matching tab. The shared fireSelection flag keeps a
 * swipe's own Check call from sending the pager back through SetCurrentItem.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.Support.V7.App;

using ZenviRo.Droid.Views;
using ZenviRo.Droid.Adapters;
using Android.Support.V4.View;
using Android.Content.PM;

namespace ZenviRo.Droid.Activities
{
    /// <summary>
    /// Because orientation and screen-size changes are listed here, the activity is not recreated
    /// on rotation, so OnCreate and StartUp run only once per launch.
    /// </summary>
    [Activity(Label = "@string/AepDetailActivity_Title", WindowSoftInputMode = SoftInput.AdjustPan, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class AepDetailActivity : BaseActivity
    {
        RadioGroup rgAepDetail;
        RadioButton rbInfo, rbProducts, rbEquipment, rbPlanogram;
        ViewPager vpAepDetail;

        /// <summary>
        /// Intent extra keys that callers such as AepListActivity use to pass the AEP id, customer
        /// id and display name.
        /// </summary>
        public const string IdAepLongKey = "aep_detail_id_aep_long_key";
        public const string IdCustomerLongKey = "aep_detail_id_customer_long_key";
        public const string AepNameStringKey = "aep_detail_aep_name_string_key";

        long idAep;
        long idCustomer;

        /// <summary>
        /// True means a CheckedChange came from the user and should move the pager; false means the
        /// page-selected handler set it.
        /// </summary>
        bool fireSelection = true;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(
                Resource.Layout.AepDetailActivity
                );

            SetControlsAndEvents();
            StartUp();
        }

        public override int? ToolbarSubTitleTextAppearanceResourceId => Resource.Style.SubtitleTextStyle;
        public override int? ToolbarIconResourceId => Resource.Drawable.Building_white;
        public override int? ToolbarBackgroundColorResourceId => Resource.Color.ColorPrimaryRed;

        private void SetControlsAndEvents()
        {
            rgAepDetail = FindViewById<RadioGroup>(Resource.Id.rgAepDetail);
            rbInfo = FindViewById<RadioButton>(Resource.Id.rbInfo);
            rbProducts = FindViewById<RadioButton>(Resource.Id.rbProducts);
            rbEquipment = FindViewById<RadioButton>(Resource.Id.rbEquipment);
            rbPlanogram = FindViewById<RadioButton>(Resource.Id.rbPlanogram);
            vpAepDetail = FindViewById<ViewPager>(Resource.Id.vpAepDetail);

            rgAepDetail.CheckedChange += RgAepDetail_CheckedChange;
            vpAepDetail.PageSelected += VpAepDetail_PageSelected;
        }

        /// <summary>
        /// Runs when the pager settles on a page and checks the radio button for that position.
        /// </summary>
        private void VpAepDetail_PageSelected(object sender, ViewPager.PageSelectedEventArgs e)
        {
            // Cleared first so that, if Check raises CheckedChange, RgAepDetail_CheckedChange
            // skips SetCurrentItem and only resets the flag.
            fireSelection = false;

            switch (e.Position)
            {
                case 0:
                    rgAepDetail.Check(Resource.Id.rbInfo);
                    break;
                case 1:
                    rgAepDetail.Check(Resource.Id.rbProducts);
                    break;
                case 2:
                    rgAepDetail.Check(Resource.Id.rbEquipment);
                    break;
                case 3:
                    rgAepDetail.Check(Resource.Id.rbPlanogram);
                    break;
            }
        }

        private void StartUp()
        {
            string aepDetailActivityAepName = this.Intent.GetStringExtra(AepNameStringKey);
            // Missing id extras come back as 0, and that 0 is passed on to the adapter.
            idAep = this.Intent.GetLongExtra(IdAepLongKey, 0);
            idCustomer = this.Intent.GetLongExtra(IdCustomerLongKey, 0);

            SetSubtitle(aepDetailActivityAepName);
            vpAepDetail.Adapter = new AepDetailFragmentStatePagerAdapter(SupportFragmentManager, idAep, idCustomer);
            // ViewPager keeps up to this many pages alive on each side of the current one, instead
            // of destroying them when they scroll out of view.
            vpAepDetail.OffscreenPageLimit = 4;

            vpAepDetail.SetCurrentItem(0, true);
            rgAepDetail.Check(Resource.Id.rbInfo);
        }

        /// <summary>
        /// Maps the checked radio id to a page index: Info 0, Products 1, Equipment 2, Planogram 3.
        /// Any other id falls to position 0.
        /// </summary>
        private void RgAepDetail_CheckedChange(object sender, RadioGroup.CheckedChangeEventArgs e)
        {
            if (fireSelection)
            {
                int position = 0;

                switch (e.CheckedId)
                {
                    case Resource.Id.rbInfo:
                        position = 0;
                        break;
                    case Resource.Id.rbProducts:
                        position = 1;
                        break;
                    case Resource.Id.rbEquipment:
                        position = 2;
                        break;
                    case Resource.Id.rbPlanogram:
                        position = 3;
                        break;
                }

                vpAepDetail.SetCurrentItem(position, true);
            }

            // Reset on every call, so only the one CheckedChange that follows a swipe is
            // suppressed.
            fireSelection = true;
        }
    }
}
