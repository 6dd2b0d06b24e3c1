namespace ZenviRo.Droid.Reporting.Reports
{
	/// <summary>
	/// The visit figures of a route: planned and performed visits and how many of them were successful.
	/// </summary>
	public partial class KpiReportItem : ReportItem<KpiReportItem, KpiReportCriteria>
	{
		/// <summary>
		/// Counts are int with no Format, so they print as whole numbers. No column in this report
		/// has a footer.
		/// </summary>
		[ReportColumn("@string/KpiReportItem_PlannedVisit", DataType = ReportColumnDataType.Numeric, Alignment = ReportColumnAlignment.Right)]
		public int? MtPlannedVisit { get; set; }

		[ReportColumn("@string/KpiReportItem_TotalVisitsPerformed", DataType = ReportColumnDataType.Numeric, Alignment = ReportColumnAlignment.Right)]
		public int? MtTotalVisitsPerformed { get; set; }

		[ReportColumn("@string/KpiReportItem_AchievedAccordingToPlanedVisits", DataType = ReportColumnDataType.Numeric, Alignment = ReportColumnAlignment.Right)]
		public int? MtAchievedAccordingToPlanedVisits { get; set; }

		[ReportColumn("@string/KpiReportItem_AchievedVisitsOffPlan", DataType = ReportColumnDataType.Numeric, Alignment = ReportColumnAlignment.Right)]
		public int? MtAchievedVisitsOffPlan { get; set; }

		/// <summary>
		/// Ratios are decimal with one decimal shown, so 87.5 prints as 87.5.
		/// </summary>
		[ReportColumn("@string/KpiReportItem_PercentComplete", DataType = ReportColumnDataType.Numeric, Format = "0.0", Alignment = ReportColumnAlignment.Right)]
		public decimal? MtPercentComplete { get; set; }

		[ReportColumn("@string/KpiReportItem_PlannedSuccessful", DataType = ReportColumnDataType.Numeric, Alignment = ReportColumnAlignment.Right)]
		public int? MtPlannedSuccessful { get; set; }

		[ReportColumn("@string/KpiReportItem_UnscheduledSuccessful", DataType = ReportColumnDataType.Numeric, Alignment = ReportColumnAlignment.Right)]
		public int? MtUnscheduledSuccessful { get; set; }

		[ReportColumn("@string/KpiReportItem_TotalSuccessfulVisits", DataType = ReportColumnDataType.Numeric, Alignment = ReportColumnAlignment.Right)]
		public int? MtTotalSuccessfulVisits { get; set; }

		/// <summary>
		/// The success ratio is formatted the same way as the completion ratio.
		/// </summary>
		[ReportColumn("@string/KpiReportItem_Success", DataType = ReportColumnDataType.Numeric, Format = "0.0", Alignment = ReportColumnAlignment.Right)]
		public decimal? MtSuccess { get; set; }
	}
}
