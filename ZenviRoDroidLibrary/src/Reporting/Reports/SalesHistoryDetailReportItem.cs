using System;

namespace ZenviRo.Droid.Reporting.Reports
{
	/// <summary>
	/// One product line of an order: ordered and invoiced quantities, discount and amount.
	/// </summary>
	public partial class SalesHistoryDetailReportItem : ReportItem<SalesHistoryDetailReportItem, SalesHistoryDetailReportCriteria>
	{
		/// <summary>
		/// The product number is a string, so it is not summed or formatted as a number.
		/// </summary>
		[ReportColumn("@string/SalesHistoryDetailReportItem_ProductNo", Alignment = ReportColumnAlignment.Left)]
		public string DsProductNo { get; set; }

		[ReportColumn("@string/SalesHistoryDetailReportItem_ProductName", Alignment = ReportColumnAlignment.Left, ColumnWidth = 240)]
		public string DsProduct { get; set; }

		/// <summary>
		/// Ordered, invoiced, discount and amount all show two decimals and are summed in the
		/// footer over the order's lines.
		/// </summary>
		[ReportColumn("@string/SalesHistoryDetailReportItem_OrderedNumber", DataType = ReportColumnDataType.Numeric, Format = "0.00", ColumnFooterFunction = ReportColumnFooterFunction.Sum, Alignment = ReportColumnAlignment.Right)]
		public decimal? MtOrdered { get; set; }

		[ReportColumn("@string/SalesHistoryDetailReportItem_Invoicednumber", DataType = ReportColumnDataType.Numeric, Format = "0.00", ColumnFooterFunction = ReportColumnFooterFunction.Sum, Alignment = ReportColumnAlignment.Right)]
		public decimal? MtInvoiced { get; set; }

		[ReportColumn("@string/SalesHistoryDetailReportItem_Discount", DataType = ReportColumnDataType.Numeric, Format = "0.00", ColumnFooterFunction = ReportColumnFooterFunction.Sum, Alignment = ReportColumnAlignment.Right)]
		public decimal? MtDiscount { get; set; }

		[ReportColumn("@string/SalesHistoryDetailReportItem_Sum", DataType = ReportColumnDataType.Numeric, Format = "0.00", ColumnFooterFunction = ReportColumnFooterFunction.Sum, Alignment = ReportColumnAlignment.Right)]
		public decimal? MtAmount { get; set; }

		/// <summary>
		/// Promotions share the wide width of 240 with the product name.
		/// </summary>
		[ReportColumn("@string/SalesHistoryDetailReportItem_Promotions", Alignment = ReportColumnAlignment.Left, ColumnWidth = 240)]
		public string DsPromotions { get; set; }

		/// <summary>
		/// "d" shows only the culture's short date.
		/// </summary>
		[ReportColumn("@string/SalesHistoryDetailReportItem_DeliveryDate", Format = "d")]
		public DateTime? DtDelivery { get; set; }

		[ReportColumn("@string/SalesHistoryDetailReportItem_CancelReason", Alignment = ReportColumnAlignment.Left)]
		public string DsCancelReason { get; set; }
	}
}
