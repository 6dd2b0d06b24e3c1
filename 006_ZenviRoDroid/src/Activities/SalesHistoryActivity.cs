/*
 * Shows a customer's sales statistics and lets the user switch between two groupings and among
 * four units of measure. OnCreate takes the subtitle and customer id from the intent and wires
 * both radio groups, then StartUp creates the adapter and loads the data once. ShowData reloads
 * CurrentStatistics from the store only when the grouping changes, because the grouping is passed
 * to RetrieveStatistics. A unit change just rewrites MtShow on every cached detail from the
 * matching amount. The list and the no-data panel are toggled so that only one of them is visible.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;
using CUS;
using PDA;
using ZenviRo.Droid.Adapters;
using ZenviRo.Droid.Library;
using System.Collections.Generic;
using Android.Views;

namespace ZenviRo.Droid.Activities
{
	[Activity(Label = "@string/SalesHistoryActivity_Title", WindowSoftInputMode = SoftInput.AdjustPan, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
	public class SalesHistoryActivity : BaseActivity
	{
		RadioGroup rgGroupType;
		RadioGroup rgUnitTypes;

		RecyclerView rcvSalesHistoryItems;

		RadioButton rbUN;
		RadioButton rbRC;
		RadioButton rbKG;
		RadioButton rbRUB;
		LinearLayout llNoData;

		public const string SalesHistorySubTitleStringKey = "sales_history_subtitle_string_key";
		public const string SalesHistoryIdCustomerKey = "sales_history_id_customer_key";

		/// <summary>
		/// True when the date-grouping button is checked; it stays false until the group radio
		/// group first changes, so the first load uses the other grouping.
		/// </summary>
		private bool FlGroupByDate { get; set; }
		private Customer Customer { get; set; }
		private SalesHistoryAdapter SalesHistoryAdapter { get; set; }
		/// <summary>
		/// Statistics from the last reload; ShowData(false) reuses them, so it must follow at least
		/// one ShowData(true), which StartUp provides.
		/// </summary>
		private List<CustomerSalesStatistic> CurrentStatistics { get; set; }

		#region Lifecycle

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

            SetContentView(Resource.Layout.sales_history_activity);

			string subtitle = Intent.GetStringExtra(SalesHistorySubTitleStringKey);
			SetSubtitle(subtitle);

			// A missing customer extra reads as 0.
			Customer = Customer.GetInstance(Intent.GetLongExtra(SalesHistoryIdCustomerKey, default(long)));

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
			llNoData = FindViewById<LinearLayout>(Resource.Id.base_list_header_ll_no_data);

			rgGroupType = FindViewById<RadioGroup>(Resource.Id.sales_history_activity_rg_group_types);
			rgUnitTypes = FindViewById<RadioGroup>(Resource.Id.sales_history_activity_rg_unit_types);

			rbUN = FindViewById<RadioButton>(Resource.Id.sales_history_activity_rb_unit_un);
			rbRC = FindViewById<RadioButton>(Resource.Id.sales_history_activity_rb_unit_rc);
			rbKG = FindViewById<RadioButton>(Resource.Id.sales_history_activity_rb_unit_kg);
			rbRUB = FindViewById<RadioButton>(Resource.Id.sales_history_activity_rb_unit_rub);

			rcvSalesHistoryItems = FindViewById<RecyclerView>(Resource.Id.sales_history_activity_rcv_sales_history_items);
			rcvSalesHistoryItems.SetLayoutManager(new LinearLayoutManager(this, LinearLayoutManager.Vertical, false));

			rgGroupType.CheckedChange += _rgGroupType_CheckedChange;
			rgUnitTypes.CheckedChange += _rgUnitTypes_CheckedChange;
		}
		#endregion

		#region Start up

		private void StartUp()
		{
			// For this company the fourth unit button gets the EUR label, but its values still
			// come from MtRuble.
			if (Global.User.Company == Companies.HereNow)
			{
				rbRUB.Text = GetString(Resource.String.SalesHistoryActivity_rb_unit_text_EUR);
			}

			SalesHistoryAdapter = new SalesHistoryAdapter();
			rcvSalesHistoryItems.SetAdapter(SalesHistoryAdapter);

			ShowData(true);
		}

		private void ShowData(bool reloadData = false)
		{
			if (reloadData)
			{
				CurrentStatistics = CustomerSalesStatistic.RetrieveStatistics(Customer, FlGroupByDate);
			}

			foreach (var statistic in CurrentStatistics)
			{
				foreach (var detail in statistic.Details)
				{
					// The unit is picked by the first checked button in UN, RC, KG order; if none
					// of these is checked, MtRuble is shown. For example, with KG checked a
					// detail's MtShow becomes its MtWeight.
					if (rbUN.Checked)
					{
						detail.MtShow = detail.MtSmallest;
					}
					else if (rbRC.Checked)
					{
						detail.MtShow = detail.MtRc;
					}
					else if (rbKG.Checked)
					{
						detail.MtShow = detail.MtWeight;
					}
					else
					{
						detail.MtShow = detail.MtRuble;
					}
				}
			}

			// The adapter receives the grouping flag together with the statistics.
			SalesHistoryAdapter.UpdateAdapter(CurrentStatistics, FlGroupByDate);

			if (SalesHistoryAdapter.ItemCount == 0)
			{
				llNoData.Visibility = Android.Views.ViewStates.Visible;
				rcvSalesHistoryItems.Visibility = Android.Views.ViewStates.Gone;
			}
			else
			{
				llNoData.Visibility = Android.Views.ViewStates.Gone;
				rcvSalesHistoryItems.Visibility = Android.Views.ViewStates.Visible;
			}
		}
		#endregion

		#region Events

		private void _rgGroupType_CheckedChange(object sender, RadioGroup.CheckedChangeEventArgs e)
		{
			// Any id other than the date button, including -1 from a cleared group, counts as not
			// grouping by date.
			FlGroupByDate = e.CheckedId == Resource.Id.sales_history_activity_rb_group_date;

			ShowData(true);
		}

		private void _rgUnitTypes_CheckedChange(object sender, RadioGroup.CheckedChangeEventArgs e)
		{
			// Units only change which stored amount is shown, so no reload is needed.
			ShowData(false);
		}

		#endregion
	}
}
