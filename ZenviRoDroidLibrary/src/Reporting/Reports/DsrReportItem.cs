namespace ZenviRo.Droid.Reporting.Reports
{
	/// <summary>
	/// One category of the daily sales report: the month's plan and what was sold towards it.
	/// </summary>
	public partial class DsrReportItem : ReportItem<DsrReportItem, DsrReportCriteria>
	{
		[ReportColumn("@string/DsrReportItem_Category", Alignment = ReportColumnAlignment.Left)]
		public string DsCategory { get; set; }

		/// <summary>
		/// Amount columns show two decimals and are summed in the footer across all categories.
		/// </summary>
		[ReportColumn("@string/DsrReportItem_MonthPlan", DataType = ReportColumnDataType.Numeric, Format = "0.00", ColumnFooterFunction = ReportColumnFooterFunction.Sum, Alignment = ReportColumnAlignment.Right)]
		public decimal? MtMonthPlan { get; set; }

		[ReportColumn("@string/DsrReportItem_MtdPlan", DataType = ReportColumnDataType.Numeric, Format = "0.00", ColumnFooterFunction = ReportColumnFooterFunction.Sum, Alignment = ReportColumnAlignment.Right)]
		public decimal? MtMtdPlan { get; set; }

		[ReportColumn("@string/DsrReportItem_MtdFact", DataType = ReportColumnDataType.Numeric, Format = "0.00", ColumnFooterFunction = ReportColumnFooterFunction.Sum, Alignment = ReportColumnAlignment.Right)]
		public decimal? MtMtdFact { get; set; }

		[ReportColumn("@string/DsrReportItem_FactOfTheDay", DataType = ReportColumnDataType.Numeric, Format = "0.00", ColumnFooterFunction = ReportColumnFooterFunction.Sum, Alignment = ReportColumnAlignment.Right)]
		public decimal? MtFactOfTheDay { get; set; }

		/// <summary>
		/// The percentage columns have no footer sum, because adding per-category ratios does not
		/// give the ratio of the totals. They show one decimal.
		/// </summary>
		[ReportColumn("@string/DsrReportItem_PercentageMTD", DataType = ReportColumnDataType.Numeric, Format = "0.0", Alignment = ReportColumnAlignment.Right)]
		public decimal? MtPercentageMtd { get; set; }

		[ReportColumn("@string/DsrReportItem_PercentageOfMonthPlan", DataType = ReportColumnDataType.Numeric, Format = "0.0", Alignment = ReportColumnAlignment.Right)]
		public decimal? MtPercentageOfMonthPlan { get; set; }

		/// <summary>
		/// The amount left for the month is summed like the other amounts.
		/// </summary>
		[ReportColumn("@string/DsrReportItem_MonthLeft", DataType = ReportColumnDataType.Numeric, Format = "0.00", ColumnFooterFunction = ReportColumnFooterFunction.Sum, Alignment = ReportColumnAlignment.Right)]
		public decimal? MtMonthLeft { get; set; }

		/// <summary>
		/// Day-to-achieve and run rate are per-category rates, so they have no footer sum either.
		/// </summary>
		[ReportColumn("@string/DsrReportItem_DayToAchieve", DataType = ReportColumnDataType.Numeric, Format = "0.00", Alignment = ReportColumnAlignment.Right)]
		public decimal? MtDayToAchieve { get; set; }

		[ReportColumn("@string/DsrReportItem_RunRate", DataType = ReportColumnDataType.Numeric, Format = "0.00", Alignment = ReportColumnAlignment.Right)]
		public decimal? MtRunRate { get; set; }
	}
}
