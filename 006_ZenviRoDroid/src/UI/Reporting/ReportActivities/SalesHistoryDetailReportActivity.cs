/*
 * Declares the sales-history detail report screen, which pairs SalesHistoryDetailReportItem rows
 * with SalesHistoryDetailReportCriteria through the shared report base activity and sets no
 * criteria of its own.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using static ZenviRo.Droid.Library.Global;
using ZenviRo.Droid.Reporting.Reports;
using ZenviRo.Droid.Reporting;
using Android.Support.V7.App;
using Android.Content;
using ZXing.Mobile;

namespace ZenviRo.Droid.UI.Reporting.ReportActivities
{
    [Activity(Label = "@string/SalesHistoryDetailReportActivity_Title",
    WindowSoftInputMode = SoftInput.AdjustResize, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class SalesHistoryDetailReportActivity : ReportBaseActivity<SalesHistoryDetailReportItem, SalesHistoryDetailReportCriteria>
    {
        /// <summary>
        /// It only forwards to the base class, so all setup of this screen comes from the base.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
    }
}
