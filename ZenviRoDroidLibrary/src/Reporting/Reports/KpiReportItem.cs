namespace ZenviRo.Droid.Reporting.Reports
{
	public partial class KpiReportItem
	{
	}
}
