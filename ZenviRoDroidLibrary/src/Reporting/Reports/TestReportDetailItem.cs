namespace ZenviRo.Droid.Reporting.Reports
{
	/// <summary>
	/// A row of the test detail report.
	/// </summary>
	public partial class TestReportDetailItem : ReportItem<TestReportDetailItem, TestReportDetailCriteria>
	{
		[ReportColumn("@string/TestDetail_Description", Alignment = ReportColumnAlignment.Left)]
		public string DsDescription { get; set; }
	}
}
