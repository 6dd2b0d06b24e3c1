using System;

namespace ZenviRo.Droid.Reporting.Reports
{
	/// <summary>
	/// One order of the sales history, with its delivery and invoice; a row opens the order's lines.
	/// </summary>
	public partial class SalesHistoryReportItem : ReportItem<SalesHistoryReportItem, SalesHistoryReportCriteria>
	{
		/// <summary>
		/// IdOrder and IdInvoice carry no ReportColumn, so they stay on the row but are not shown
		/// as columns.
		/// </summary>
		public long? IdOrder { get; set; }

		public long? IdInvoice { get; set; }

		[ReportColumn("@string/SalesHistoryReportItem_OrderNo", Alignment = ReportColumnAlignment.Left)]
		public string DsOrderNo { get; set; }

		[ReportColumn("@string/SalesHistoryReportItem_OrderDate", Format = "d")]
		public DateTime? DtOrder { get; set; }

		/// <summary>
		/// Unlike the text columns, no Alignment is given here, so the attribute's default applies.
		/// </summary>
		[ReportColumn("@string/SalesHistoryReportItem_CustomerId")]
		public long? IdCustomer { get; set; }

		[ReportColumn("@string/SalesHistoryReportItem_CustomerNameAndAddress", Alignment = ReportColumnAlignment.Left, ColumnWidth = 240)]
		public string DsCustomerNameAndAddress { get; set; }

		[ReportColumn("@string/SalesHistoryReportItem_CrName", Alignment = ReportColumnAlignment.Left)]
		public string DsCrName { get; set; }

		[ReportColumn("@string/SalesHistoryReportItem_Status", Alignment = ReportColumnAlignment.Left)]
		public string DsStatus { get; set; }

		/// <summary>
		/// Ordered, order price and delivered show two decimals and are summed in the footer over
		/// all orders listed.
		/// </summary>
		[ReportColumn("@string/SalesHistoryReportItem_Ordered", DataType = ReportColumnDataType.Numeric, Format = "0.00", ColumnFooterFunction = ReportColumnFooterFunction.Sum, Alignment = ReportColumnAlignment.Right)]
		public decimal? MtOrdered { get; set; }

		[ReportColumn("@string/SalesHistoryReportItem_OrderPrice", DataType = ReportColumnDataType.Numeric, Format = "0.00", ColumnFooterFunction = ReportColumnFooterFunction.Sum, Alignment = ReportColumnAlignment.Right)]
		public decimal? MtOrderPrice { get; set; }

		[ReportColumn("@string/SalesHistoryReportItem_DeliveryDate", Format = "d")]
		public DateTime? DtDelivery { get; set; }

		[ReportColumn("@string/SalesHistoryReportItem_Delivered", DataType = ReportColumnDataType.Numeric, Format = "0.00", ColumnFooterFunction = ReportColumnFooterFunction.Sum, Alignment = ReportColumnAlignment.Right)]
		public decimal? MtDelivered { get; set; }

		/// <summary>
		/// The invoice number and date arrive joined in one string, so no date Format applies to
		/// this column.
		/// </summary>
		[ReportColumn("@string/SalesHistoryReportItem_InvoiceNoDate", Alignment = ReportColumnAlignment.Left)]
		public string DsInvoiceNoDate { get; set; }

		/// <summary>
		/// Promotions get the wide width of 240, the same as the customer column.
		/// </summary>
		[ReportColumn("@string/SalesHistoryReportItem_Promotions", Alignment = ReportColumnAlignment.Left, ColumnWidth = 240)]
		public string DsPromotions { get; set; }
	}
}
