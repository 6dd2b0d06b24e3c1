namespace ZenviRo.Droid.Reporting.Reports
{
	/// <summary>
	/// One virtual document: its customer, state and total; a row opens the document's products.
	/// </summary>
	public partial class VDocReportItem : ReportItem<VDocReportItem, VDocReportCriteria>
	{
		/// <summary>
		/// The transaction id is shown as a column. Neither id column sets Alignment or Format.
		/// </summary>
		[ReportColumn("@string/VDocReportItem_VDocId")]
		public long? IdTransaction { get; set; }

		[ReportColumn("@string/VDocReportItem_DocumentType", Alignment = ReportColumnAlignment.Left)]
		public string DsDocumentType { get; set; }

		[ReportColumn("@string/VDocReportItem_CustomerID")]
		public long? IdCustomer { get; set; }

		[ReportColumn("@string/VDocReportItem_CustomerName", Alignment = ReportColumnAlignment.Left, ColumnWidth = 240)]
		public string DsCustomer { get; set; }

		[ReportColumn("@string/VDocReportItem_CustomerAddress", Alignment = ReportColumnAlignment.Left, ColumnWidth = 240)]
		public string DsCustomerAddress { get; set; }

		[ReportColumn("@string/VDocReportItem_Status", Alignment = ReportColumnAlignment.Left)]
		public string DsStatus { get; set; }

		/// <summary>
		/// The resource key and the property name differ. This attribute alone ties the column to
		/// the property.
		/// </summary>
		[ReportColumn("@string/VDocReportItem_StatusIn1C", Alignment = ReportColumnAlignment.Left)]
		public string DsStatusInErp { get; set; }

		/// <summary>
		/// Units and sum show two decimals and are totalled in the footer over all documents.
		/// </summary>
		[ReportColumn("@string/VDocReportItem_Units", DataType = ReportColumnDataType.Numeric, Format = "0.00", ColumnFooterFunction = ReportColumnFooterFunction.Sum, Alignment = ReportColumnAlignment.Right)]
		public decimal? MtQuantity { get; set; }

		[ReportColumn("@string/VDocReportItem_Sum", DataType = ReportColumnDataType.Numeric, Format = "0.00", ColumnFooterFunction = ReportColumnFooterFunction.Sum, Alignment = ReportColumnAlignment.Right)]
		public decimal? MtAmount { get; set; }

		[ReportColumn("@string/VDocReportItem_VDocAttributes", Alignment = ReportColumnAlignment.Left, ColumnWidth = 240)]
		public string DsAttributes { get; set; }
	}
}
