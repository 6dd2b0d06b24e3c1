/*
 * Lists the reports the current user may open and starts the matching report screen on tap. The
 * entries are built once, on the first read of Reports in StartUp, from the user's rights, and
 * each gets a round letter icon colored from a fixed five-color palette. Users with a hierarchy id
 * only get the promo and photo reporting entries, while others may also get six more. The activity
 * handles screen size and orientation changes itself, so a rotation does not recreate it and the
 * list is not rebuilt.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using System.Collections.Generic;
using System;
using ZenviRo.Droid.Activities;
using ZenviRo.Droid.ControlLibrary;
using ZenviRo.Droid.Library;
using Color = Android.Graphics.Color;
using ZenviRo.Droid.UI.PhotoReporting;
using ZenviRo.Droid.UI.Reporting.ReportActivities;
using SEC;

namespace ZenviRo.Droid.UI.Reporting
{
    [Activity(WindowSoftInputMode = Android.Views.SoftInput.StateHidden,
        ConfigurationChanges = global::Android.Content.PM.ConfigChanges.ScreenSize | global::Android.Content.PM.ConfigChanges.Orientation)]
    public class ReportListActivity : BaseActivity
    {
        public RecyclerView rcvReports;
        private ReportListRecyclerAdapter ReportListAdapter { get; set; }

        /// <summary>
        /// Built on first use; colors are assigned by list position, not by report type.
        /// </summary>
        private readonly Lazy<List<Color>> _reportPalette = new Lazy<List<Color>>(() =>
        {
            List<Color> reportPalette = new List<Color>();
            reportPalette.Add(new Color(0x49, 0x0a, 0x3d));
            reportPalette.Add(new Color(0xbd, 0x15, 0x50));
            reportPalette.Add(new Color(0xe9, 0x7f, 0x02));
            reportPalette.Add(new Color(0xf8, 0xca, 0x00));
            reportPalette.Add(new Color(0x8a, 0x9b, 0x0f));
            return reportPalette;
        });

        private List<Color> ReportPalette
        {
            get { return this._reportPalette.Value; }
        }

        /// <summary>
        /// Assigned in SetLazyReports rather than inline because its factory calls instance
        /// members; reading Reports before that throws a NullReferenceException.
        /// </summary>
        private Lazy<List<ReportList>> _reports;

        private List<ReportList> Reports
        {
            get { return this._reports.Value; }
        }

        private void SetLazyReports()
        {
            this._reports = new Lazy<List<ReportList>>(() =>
            {
                return GenerateReportListInternal();
            });
        }

        private List<ReportList> GenerateReportListInternal()
        {
            List<ReportList> reports = new List<ReportList>();
            // Uses the count before the entry is added, which is the index the new entry will
            // take: the first entry gets palette color 0, and the sixth wraps back to color 0 (5 %
            // 5). A report's color therefore shifts with the rights that decide which entries come
            // before it.
            Func<Color> getReportColor = () => this.ReportPalette[reports.Count % this.ReportPalette.Count];
            // Each icon is a round drawable showing the given letters in bold at font size 60,
            // filled with the next palette color.
            Func<string, TextDrawable> getIconFromString = (s) => TextDrawable.builder().BeginConfig().FontSize(60).Bold().EndConfig().BuildRound(s, getReportColor());

            // The list order is the order of the checks below, not the order of the rights.
            List<UserRights> userRights = SEC.UserRight.RetrieveRightsAsEnum();
            // Users with a hierarchy id skip this whole block.
            if (!Global.User.IdHierarchy.HasValue)
            {
                if (userRights.Contains(UserRights.VisString_KpiRoute))
                    reports.Add(new ReportList()
                    {
                        ReportType = ReportTypes.KpiRoute,
                        ReportName = GetString(Resource.String.Reports_RouteKpiTitle),
                        ReportDescription = GetString(Resource.String.Reports_RouteKpiDescription),
                        ReportIconDrawable = getIconFromString("K"),
                    });

                if (userRights.Contains(UserRights.VisString_DSRReport))
                    reports.Add(new ReportList()
                    {
                        ReportType = ReportTypes.DsrReport,
                        ReportName = GetString(Resource.String.Reports_DSRReportTitle),
                        ReportDescription = GetString(Resource.String.Reports_DSRReportDescription),
                        ReportIconDrawable = getIconFromString("D"),
                    });

                if (userRights.Contains(UserRights.VisString_SalesHistory))
                    reports.Add(new ReportList()
                    {
                        ReportType = ReportTypes.SalesHistory,
                        ReportName = GetString(Resource.String.Reports_SalesHistoryReportTitle),
                        ReportDescription = string.Empty,
                        ReportIconDrawable = getIconFromString("S"),
                    });

                if (userRights.Contains(UserRights.VisString_Vdoc))
                    reports.Add(new ReportList()
                    {
                        ReportType = ReportTypes.Vdoc,
                        ReportName = GetString(Resource.String.Reports_ReportVdocTitle),
                        ReportDescription = string.Empty,
                        ReportIconDrawable = getIconFromString("V"),
                    });

                if (userRights.Contains(UserRights.VisString_CashOrderReport))
                    reports.Add(new ReportList()
                    {
                        ReportType = ReportTypes.CashOrderReport,
                        ReportName = GetString(Resource.String.Reports_CashOrderReportTitle),
                        ReportDescription = string.Empty,
                        ReportIconDrawable = getIconFromString("CO"),
                    });

                if (userRights.Contains(UserRights.VisString_PosTransactionReport))
                    reports.Add(new ReportList()
                    {
                        ReportType = ReportTypes.PosTransactionReport,
                        ReportName = GetString(Resource.String.Reports_Receipt424Title),
                        ReportDescription = string.Empty,
                        ReportIconDrawable = getIconFromString("R"),
                    });


                
            }

            // Checked for every user after the block above, so these two always come last when
            // present.
            if (userRights.Contains(UserRights.VisString_PromoReport))
                reports.Add(new ReportList()
                {
                    ReportType = ReportTypes.Promo,
                    ReportName = GetString(Resource.String.Reports_PromoReportTitle),
                    ReportDescription = string.Empty,
                    ReportIconDrawable = getIconFromString("P"),
                });

            if (userRights.Contains(UserRights.VisString_PhotoReporting))
                reports.Add(new ReportList()
                {
                    ReportType = ReportTypes.PhotoReporting,
                    ReportName = GetString(Resource.String.Reports_PhotoReportingTitle),
                    ReportDescription = GetString(Resource.String.Reports_BlankReport_Description),
                    ReportIconDrawable = getIconFromString("PR"),
                });




            // The list is empty when the user holds none of the rights, and the adapter then shows
            // no rows.
            return reports;
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.ReportListLayout);
            SetTitle(Resource.String.Title_Reports_Page);

            // Reports must be set up before StartUp reads them; the list is built on that first
            // read.
            this.SetLazyReports();
            this.SetControlsAndEvents();
            this.StartUp();
        }

        private void SetControlsAndEvents()
        {
            this.rcvReports = FindViewById<RecyclerView>(Resource.Id.rcv_ReportList);
        }

        private void StartUp()
        {
            this.ReportListAdapter = new ReportListRecyclerAdapter();
            this.ReportListAdapter.SetAdapterItems(this.Reports);
            this.ReportListAdapter.ItemClick += (s, e) =>
            {
                // The adapter passes the tapped entry's ReportType; a type without a case does
                // nothing.
                switch (e)
                {
                    case ReportTypes.TestReport:
                        // Only the test report passes criteria, serialized under CriteriaJSON, the
                        // key ReportBaseActivity.OnCreate reads to load criteria and hide its
                        // filter; the other reports open with no extras.
                        Intent i = new Intent(this, typeof(ReportActivities.TestReportActivity));
                        var c = new ZenviRo.Droid.Reporting.Reports.TestReportCriteria();
                        i.PutExtra("CriteriaJSON", c.ToJsonString());
                        StartActivity(i);
                        break;

                    case ReportTypes.KpiRoute:
                        this.StartActivity(new Intent(this, typeof(KpiRouteReportActivity)));
                        break;

                    case ReportTypes.DsrReport:
                        this.StartActivity(new Intent(this, typeof(DsrReportActivity)));
                        break;

                    case ReportTypes.SalesHistory:
                        this.StartActivity(new Intent(this, typeof(SalesHistoryReportActivity)));
                        break;

                    case ReportTypes.Promo:
                        this.StartActivity(new Intent(this, typeof(PromoReportActivity)));
                        break;

                    case ReportTypes.Vdoc:
                        this.StartActivity(new Intent(this, typeof(VDocReportActivity)));
                        break;

                    case ReportTypes.CashOrderReport:
                        this.StartActivity(new Intent(this, typeof(CashOrderReportActivity)));
                        break;

                    case ReportTypes.PosTransactionReport:
                        this.StartActivity(new Intent(this, typeof(PosTransactionReportActivity)));
                        break;
                        
                    case ReportTypes.PhotoReporting:
                        this.StartActivity(new Intent(this, typeof(PhotoReportingCustomerListActivity)));
                        break;
                }
            };

            // Item changes do not alter the recycler's own size, so it can skip a full relayout.
            this.rcvReports.HasFixedSize = true;

            var layoutManager = new LinearLayoutManager(this) { Orientation = LinearLayoutManager.Vertical };
            this.rcvReports.SetLayoutManager(layoutManager);
            this.rcvReports.SetAdapter(this.ReportListAdapter);
            // Adds spacing between rows, sized from the main_item_size_room dimension.
            this.rcvReports.AddItemDecoration(
                new RecyclerViewSpacesItemDecoration(
                    this.Resources.GetDimensionPixelSize(Resource.Dimension.main_item_size_room),
                    false,
                    LinearLayoutManager.Vertical
                )
            );
        }
    }
}
