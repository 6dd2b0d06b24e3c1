/*
 * Opens the promotion report with its criteria scoped to the agent's route and the current user
 * id. With no agent, IdRoute is set to null instead of being read.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using ZenviRo.Droid.Reporting.Reports;
using static ZenviRo.Droid.Library.Global;
using String = System.String;

namespace ZenviRo.Droid.UI.Reporting.ReportActivities
{
    [Activity(Label = "@string/PromoReportActivity_Title",
               WindowSoftInputMode = SoftInput.AdjustResize, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class PromoReportActivity : ReportBaseActivity<PromoReportItem, PromoReportCriteria>
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            Criteria.IdRoute = Agent?.IdRoute;
            Criteria.IdUser = User.IdUser;
        }
    }
}
