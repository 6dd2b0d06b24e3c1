namespace ZenviRo.Droid.Reporting.Reports
{
	/// <summary>
	/// The criteria of the test detail report, which has none.
	/// </summary>
	public partial class TestReportDetailCriteria
	{
	}
}
