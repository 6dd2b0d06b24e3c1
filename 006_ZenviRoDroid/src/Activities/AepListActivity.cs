/*
 * Lists the AEPs visible for one customer and opens the detail screen for the one tapped. OnCreate
 * loads the customer from the id in the intent before SetControlsAndEvents builds the adapter and
 * StartUp fills it. Customer is therefore set by the time the list and click handler use it. When
 * the visible list is empty, a no-data panel replaces the list.
 */
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Util;
using Android.Support.V7.App;

using CUS;
using ZenviRo.Droid.Views;
using ZenviRo.Droid.Adapters;
using Android.Support.V7.Widget;
using Android.Content.PM;

namespace ZenviRo.Droid.Activities
{
    [Activity(Label = "@string/AepListActivity_Title", WindowSoftInputMode = SoftInput.AdjustPan, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class AepListActivity : BaseActivity
    {
        Customer Customer { get; set; }

        RecyclerView rcvAepList;
        LinearLayout llNoData;
        AepListAdapter aepListAdapter;

        /// <summary>
        /// Intent extra key for the customer id. A missing extra reads as 0.
        /// </summary>
        public const string AepListActivityIdCustomer = "AepListActivityIdCustomer";

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(
                Resource.Layout.AepListActivity
                );

            // GetLongExtra returns a plain long, so idCustomer is never null here, only 0 when the
            // extra is absent.
            long? idCustomer = Intent.GetLongExtra(AepListActivityIdCustomer, 0);
            Customer = Customer.GetInstance(idCustomer);

            SetControlsAndEvents();
            StartUp();
        }

        public override int? ToolbarIconResourceId => Resource.Drawable.Building_white;
        public override int? ToolbarBackgroundColorResourceId => Resource.Color.ColorPrimaryRed;

        private void SetControlsAndEvents()
        {
            aepListAdapter = new AepListAdapter();
            aepListAdapter.ItemClick += AepListAdapter_ItemClick;

            llNoData = FindViewById<LinearLayout>(Resource.Id.llNoData);
            rcvAepList = FindViewById<RecyclerView>(Resource.Id.rcvAepList);

            rcvAepList.SetAdapter(aepListAdapter);
            rcvAepList.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));
        }

        private void StartUp()
        {
            // Fills the adapter before ItemCount is read just below, so the empty-state choice
            // reflects the current list.
            aepListAdapter.UpdateAdapter(Customer.VisibleAeps, true);

            if (aepListAdapter.ItemCount == 0)
            {
                rcvAepList.Visibility = ViewStates.Gone;
                llNoData.Visibility = ViewStates.Visible;
            }
            else
            {
                rcvAepList.Visibility = ViewStates.Visible;
                llNoData.Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// The event argument is the tapped AEP's id, which is looked up again in VisibleAeps to
        /// get its name.
        /// </summary>
        private void AepListAdapter_ItemClick(object sender, long? e)
        {
            Intent i = new Intent(this, typeof(AepDetailActivity));
            var aep = Customer.VisibleAeps.FirstOrDefault(x => x.IdAep == e);
            // If no visible AEP matches the id, the detail screen gets id 0 and a null name
            // instead of throwing.
            i.PutExtra(AepDetailActivity.IdAepLongKey, aep?.IdAep ?? 0);
            i.PutExtra(AepDetailActivity.IdCustomerLongKey, Customer.IdCustomer ?? 0);
            i.PutExtra(AepDetailActivity.AepNameStringKey, aep?.DsAep);
            StartActivity(i);
        }
    }
}
