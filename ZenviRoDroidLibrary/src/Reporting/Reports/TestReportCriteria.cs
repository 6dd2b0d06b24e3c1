namespace ZenviRo.Droid.Reporting.Reports
{
	/// <summary>
	/// The criteria of the test report, which has none: the report list opens it with empty criteria.
	/// </summary>
	public partial class TestReportCriteria
	{
	}
}
