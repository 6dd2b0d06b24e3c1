/*
 * Lists the planograms of the customer passed in the intent, marking which ones the current visit
 * has answered or left ongoing, and opens the detail screen for a tapped item. OnCreate loads the
 * customer and visit id. StartUp then builds the adapter from the visit's answered and ongoing id
 * lists and shows the no-data layout when the list is empty. When the detail screen returns Ok,
 * the adapter is rebuilt from a freshly loaded visit.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using PDA;
using ZenviRo.Droid.Adapters;
using SUR;
using Result = Android.App.Result;

namespace ZenviRo.Droid.Activities
{
    [Activity(WindowSoftInputMode = SoftInput.StateHidden, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, Label = "@string/PlanogramListActivity_Title")]
    public class PlanogramListActivity : BaseActivity
    {
        #region Public Fields

        public const string AepPlanogramListActivityIdCustomer = "AepPlanogramListActivityIdCustomer";
        public const string AepPlanogramListActivityIdVisit = "AepPlanogramListActivityIdVisit";

        #endregion Public Fields

        #region Private Fields

        private LinearLayout llNoData;

        private RecyclerView rcvPlanograms;
        private PlanogramListAdapter PlanogramListAdapter;

        #endregion Private Fields

        #region Private Properties

        private CUS.Customer Customer { get; set; }
        private long? IdVisit { get; set; }

        #endregion Private Properties

        #region Protected Methods

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.act_planogram_list);

            // Both extras default to 0 when absent, so IdVisit is 0 rather than null in that case.
            var idCustomer = Intent.GetLongExtra(AepPlanogramListActivityIdCustomer, 0);
            Customer = CUS.Customer.GetInstance(idCustomer);

            IdVisit = Intent.GetLongExtra(AepPlanogramListActivityIdVisit, 0);

            SetControlsAndEvents();
            StartUp();
        }

        public override int? ToolbarIconResourceId
        {
            get
            {
                return Resource.Drawable.ic_done_white_36dp;
            }
        }

        public override int? ToolbarBackgroundColorResourceId
        {
            get
            {
                return Resource.Color.colorAccentGreen;
            }
        }

        /// <summary>
        /// Only an Ok result from the detail screen refreshes the list; a Canceled return, as when
        /// there was nothing to save, leaves it as is.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            if (requestCode == PlanogramDetailActivity.PLANOGRAM_DETAIL_RESULT && resultCode == Result.Ok)
            {
                var visit = Visit.GetInstance(IdVisit);
                // The visit is loaded again before the answered and ongoing marks are rebuilt.
                PlanogramListAdapter.UpdateAdapter(Customer.AepPlanograms, visit.AnsweredAepPlanogramSurveyIds, visit.OnGoingAepPlanogramSurveyIds);
            }
        }

        #endregion Protected Methods

        #region Private Methods

        private void SetControlsAndEvents()
        {
            llNoData = FindViewById<LinearLayout>(Resource.Id.llNoData);

            rcvPlanograms = FindViewById<RecyclerView>(Resource.Id.act_planogramlist_rcv_items);
            rcvPlanograms.SetLayoutManager(new Android.Support.V7.Widget.LinearLayoutManager(this, LinearLayoutManager.Vertical, false));
        }

        private void StartUp()
        {
            var visit = Visit.GetInstance(IdVisit);
            PlanogramListAdapter = new PlanogramListAdapter(Customer.AepPlanograms, visit.AnsweredAepPlanogramSurveyIds, visit.OnGoingAepPlanogramSurveyIds);
            rcvPlanograms.SetAdapter(PlanogramListAdapter);
            PlanogramListAdapter.ItemClick += PlanogramListAdapter_ItemClick;

            // Exactly one of the list and the no-data layout is visible, decided here from the
            // item count.
            if (PlanogramListAdapter.ItemCount == 0)
            {
                rcvPlanograms.Visibility = ViewStates.Gone;
                llNoData.Visibility = ViewStates.Visible;
            }
            else
            {
                rcvPlanograms.Visibility = ViewStates.Visible;
                llNoData.Visibility = ViewStates.Gone;
            }
        }

        #endregion Private Methods

        #region EventHandl

        /// <summary>
        /// Nullable ids are sent with GetValueOrDefault, so a missing id arrives as 0; the detail
        /// screen's result returns under PLANOGRAM_DETAIL_RESULT.
        /// </summary>
        private void PlanogramListAdapter_ItemClick(object sender, AepPlanogram e)
        {
            Intent i = new Intent(this, typeof(PlanogramDetailActivity));
            i.PutExtra(PlanogramDetailActivity.IdAepPlanogramLongKey, e.IdAepPlanogram.GetValueOrDefault());
            i.PutExtra(PlanogramDetailActivity.IdCustomerLongKey, Customer.IdCustomer.GetValueOrDefault());
            i.PutExtra(PlanogramDetailActivity.IdVisitLongKey, IdVisit.GetValueOrDefault());

            StartActivityForResult(i, PlanogramDetailActivity.PLANOGRAM_DETAIL_RESULT);
        }

        #endregion EventHandl
    }
}
