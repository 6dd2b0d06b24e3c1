namespace ZenviRo.Droid.Reporting.Reports
{
	/// <summary>
	/// One product of a virtual document.
	/// </summary>
	public partial class VDocDetailReportItem : ReportItem<VDocDetailReportItem, VDocDetailReportCriteria>
	{
		/// <summary>
		/// Unlike the sales history ids, the transaction id is shown as a column. It has no Format
		/// or Alignment.
		/// </summary>
		[ReportColumn("@string/VDocDetailReportItem_IdTransaction")]
		public long? IdTransaction { get; set; }

		[ReportColumn("@string/VDocDetailReportItem_ProductNo", Alignment = ReportColumnAlignment.Left)]
		public string DsProductNo { get; set; }

		[ReportColumn("@string/VDocDetailReportItem_ProductName", Alignment = ReportColumnAlignment.Left, ColumnWidth = 240)]
		public string DsProduct { get; set; }

		/// <summary>
		/// Quantity and amount show two decimals and are summed over the document's products.
		/// </summary>
		[ReportColumn("@string/VDocDetailReportItem_Quantity", DataType = ReportColumnDataType.Numeric, Format = "0.00", ColumnFooterFunction = ReportColumnFooterFunction.Sum, Alignment = ReportColumnAlignment.Right)]
		public decimal? MtQuantity { get; set; }

		[ReportColumn("@string/VDocDetailReportItem_Amount", DataType = ReportColumnDataType.Numeric, Format = "0.00", ColumnFooterFunction = ReportColumnFooterFunction.Sum, Alignment = ReportColumnAlignment.Right)]
		public decimal? MtAmount { get; set; }

		[ReportColumn("@string/VDocDetailReportItem_Attributes", Alignment = ReportColumnAlignment.Left, ColumnWidth = 240)]
		public string DsAttributes { get; set; }
	}
}
