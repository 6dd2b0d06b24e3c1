/*
 * Declares the KPI route report screen. After the base setup it only sets the criteria route to
 * the agent's route, and leaves loading and display to the shared report base activity.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using static ZenviRo.Droid.Library.Global;
using ZenviRo.Droid.Reporting.Reports;

namespace ZenviRo.Droid.UI.Reporting.ReportActivities
{
    [Activity(Label = "@string/KpiReportActivity_Title",
            WindowSoftInputMode = Android.Views.SoftInput.AdjustResize, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class KpiRouteReportActivity : ReportBaseActivity<KpiReportItem, KpiReportCriteria>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            Criteria.IdRoute = Agent.IdRoute;
        }
    }
}
