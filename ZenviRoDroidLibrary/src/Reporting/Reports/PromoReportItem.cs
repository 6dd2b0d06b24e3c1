namespace ZenviRo.Droid.Reporting.Reports
{
	/// <summary>
	/// One promotion: in how many orders it was given and how many pieces it gave.
	/// </summary>
	public partial class PromoReportItem : ReportItem<PromoReportItem, PromoReportCriteria>
	{
		[ReportColumn("@string/PromoReportItem_PromotionName", Alignment = ReportColumnAlignment.Left, ColumnWidth = 240)]
		public string DsPromotion { get; set; }

		[ReportColumn("@string/PromoReportItem_NoOfOrders", DataType = ReportColumnDataType.Numeric, ColumnFooterFunction = ReportColumnFooterFunction.Sum, Alignment = ReportColumnAlignment.Right)]
		public int? MtOrderCount { get; set; }

		[ReportColumn("@string/PromoReportItem_NoOfPsc", DataType = ReportColumnDataType.Numeric, ColumnFooterFunction = ReportColumnFooterFunction.Sum, Alignment = ReportColumnAlignment.Right)]
		public decimal? MtPieceCount { get; set; }
	}
}
