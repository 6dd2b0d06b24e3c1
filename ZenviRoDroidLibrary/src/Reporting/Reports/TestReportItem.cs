using System;

namespace ZenviRo.Droid.Reporting.Reports
{
	/// <summary>
	/// A row of the test report, shown through its own row layout whose views are tagged with the
	/// property names.
	/// </summary>
	public partial class TestReportItem : ReportItem<TestReportItem, TestReportCriteria>
	{
		[ReportColumn("@string/TestReportActivity_Title", Format = "d")]
		public DateTime? DtPlan { get; set; }

		[ReportColumn("@string/Test_Description", Alignment = ReportColumnAlignment.Left)]
		public string DsDescription { get; set; }
	}
}
