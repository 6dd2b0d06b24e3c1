/*
 * Shows every route that serves one customer, as a vertical list. OnCreate reads the customer id
 * from the intent, loads the customer for the toolbar subtitle and binds the views. StartUp then
 * builds one RouteItem for each visit plan and one for each user-added route, and pairs each item
 * with its VisitPlanDetail to get the scheduled days and the next visit. When no routes are found,
 * the list is hidden and the no-data panel is shown instead.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Adapters;
using System.Collections.Generic;

namespace ZenviRo.Droid.Activities
{
	[Activity(Label = "@string/RoutesActivity_Title", WindowSoftInputMode = SoftInput.AdjustPan, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
	public class RoutesActivity : BaseActivity
	{
		/// <summary>
		/// Intent extra key for the customer id as a long; a missing extra reads as 0, and that
		/// value goes straight to Customer.GetInstance.
		/// </summary>
		public const string IdCustomerLongKey = "IdCustomerLongKey";

		RecyclerView rcvRoutes;
		RoutesAdapter routesAdapter;
		LinearLayout llNoData;

		private CUS.Customer Customer { get; set; }

		#region Lifecycle

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.routes_activity);

			var idCustomer = Intent.GetLongExtra(IdCustomerLongKey, 0);

			Customer = CUS.Customer.GetInstance(idCustomer);
			SetSubtitle(Customer.DsCustomer);

			SetControlsAndEvents();
			StartUp();
		}

		#endregion

		public override int? ToolbarSubTitleTextAppearanceResourceId => Resource.Style.ToolbarSubtitleTextAppearance;
		public override int? ToolbarIconResourceId => Resource.Drawable.back_buttom;
		public override int? ToolbarBackgroundColorResourceId => Resource.Drawable.red_toolbar_backgorund;

		#region Control Init

		private void SetControlsAndEvents()
		{
			rcvRoutes = FindViewById<RecyclerView>(Resource.Id.routes_activity_location_rcv_locations);
			rcvRoutes.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));
			llNoData = FindViewById<LinearLayout>(Resource.Id.base_list_header_ll_no_data);
		}
		#endregion

		#region Start up

		private void StartUp()
		{
			// Get all visit plans of customer
			var allRoutes = new List<RouteItem>();

			// Visit-plan routes are added first and user-added routes after them, so that is the
			// order handed to the adapter.
			foreach (var item in CUS.VisitPlan.RetriveByIdCustomer(Customer.IdCustomer))
			{
				var visitPlanDetail = CUS.VisitPlanDetail.RetrieveByVisitPlanAndCustomer(item.IdVisitPlan, Customer.IdCustomer);

				var nextVisitDay = visitPlanDetail.NextVisitDayInfo;

				var item2 = new RouteItem();
				item2.Driver = item.Agent.DsAgent;
				item2.Route = item.Route.DsRoute;
				item2.ScheduledDays = visitPlanDetail.ScheduledDays;
				item2.NextPlannedVisit = nextVisitDay;

				allRoutes.Add(item2);
			}

			// Get all other routes of a customer (added by users)
			foreach (var item in CUS.OtherRoute.RetrieveByCustomer(Customer.IdCustomer))
			{
				// User-added routes carry their agent and route names directly, while visit plans
				// reach them through Agent and Route; the schedule still comes from the
				// VisitPlanDetail keyed by the route's IdVisitPlan.
				var visitPlanDetail = CUS.VisitPlanDetail.RetrieveByVisitPlanAndCustomer(item.IdVisitPlan, Customer.IdCustomer);

				var nextVisitDay = visitPlanDetail.NextVisitDayInfo;

				var item2 = new RouteItem();
				item2.Driver = item.DsAgent;
				item2.Route = item.DsRoute;
				item2.ScheduledDays = visitPlanDetail.ScheduledDays;
				item2.NextPlannedVisit = nextVisitDay;

				allRoutes.Add(item2);
			}

			routesAdapter = new RoutesAdapter(allRoutes);
			rcvRoutes.SetAdapter(routesAdapter);

			// Exactly one of the list and the no-data panel is visible: with zero routes the list
			// is gone and the panel is shown, otherwise the reverse.
			if (routesAdapter.ItemCount == 0)
			{
				rcvRoutes.Visibility = ViewStates.Gone;
				llNoData.Visibility = ViewStates.Visible;
			}
			else
			{
				rcvRoutes.Visibility = ViewStates.Visible;
				llNoData.Visibility = ViewStates.Gone;
			}
		}
		#endregion
	}
}
