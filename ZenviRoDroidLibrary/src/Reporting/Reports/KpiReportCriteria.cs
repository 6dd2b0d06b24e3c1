namespace ZenviRo.Droid.Reporting.Reports
{
	/// <summary>
	/// The visit figures of one route.
	/// </summary>
	public partial class KpiReportCriteria
	{
		public long? IdRoute { get; set; }
	}
}
