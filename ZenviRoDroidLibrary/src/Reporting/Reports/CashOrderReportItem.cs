using System;

namespace ZenviRo.Droid.Reporting.Reports
{
	/// <summary>
	/// One cash order: when and from whom it was collected, for which contract, and the amount paid.
	/// </summary>
	public partial class CashOrderReportItem : ReportItem<CashOrderReportItem, CashOrderReportCriteria>
	{
		/// <summary>
		/// "d" is the current culture's short date pattern, so the time of day is not shown.
		/// </summary>
		[ReportColumn("@string/CashOrderReportColumn_CashOrderDate", Format = "d")]
		public DateTime? DtCashOrder { get; set; }

		/// <summary>
		/// 240 gives the customer name more room than the other text columns.
		/// </summary>
		[ReportColumn("@string/CashOrderReportColumn_Customer", Alignment = ReportColumnAlignment.Left, ColumnWidth = 240)]
		public string DsCustomer { get; set; }

		[ReportColumn("@string/CashOrderReportColumn_Contract", Alignment = ReportColumnAlignment.Left)]
		public string DsContract { get; set; }

		[ReportColumn("@string/CashOrderReportColumn_CashOrderOwner", Alignment = ReportColumnAlignment.Left)]
		public string DsCashOrderOwner { get; set; }

		/// <summary>
		/// This is the only column with a footer total. "0.00" always shows two decimals.
		/// </summary>
		[ReportColumn("@string/CashOrderReportColumn_PaidAmountSum", DataType = ReportColumnDataType.Numeric, Format = "0.00", ColumnFooterFunction = ReportColumnFooterFunction.Sum, Alignment = ReportColumnAlignment.Right)]
		public decimal? MtPaidAmount { get; set; }
	}
}
