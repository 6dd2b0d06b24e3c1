using System;

namespace ZenviRo.Droid.Reporting.Reports
{
	/// <summary>
	/// One equipment (point of sale) transaction: what was requested for which equipment, between
	/// which outlets, and when.
	/// </summary>
	public partial class PosTransactionReportItem : ReportItem<PosTransactionReportItem, PosTransactionReportCriteria>
	{
		/// <summary>
		/// Both date columns use "d", the culture's short date, so any time of day is dropped.
		/// </summary>
		[ReportColumn("@string/PosTransactionReportItem_CreationDate", Format = "d")]
		public DateTime? DtCreation { get; set; }

		[ReportColumn("@string/PosTransactionReportItem_RequestType", Alignment = ReportColumnAlignment.Left)]
		public string DsRequestType { get; set; }

		[ReportColumn("@string/PosTransactionReportItem_NameOfEquipment", Alignment = ReportColumnAlignment.Left)]
		public string DsNameOfEquipment { get; set; }

		/// <summary>
		/// From and To are free text, left-aligned like the other descriptive columns.
		/// </summary>
		[ReportColumn("@string/PosTransactionReportItem_From", Alignment = ReportColumnAlignment.Left)]
		public string DsFrom { get; set; }

		[ReportColumn("@string/PosTransactionReportItem_To", Alignment = ReportColumnAlignment.Left)]
		public string DsTo { get; set; }

		[ReportColumn("@string/PosTransactionReportItem_DateFromRequest", Format = "d")]
		public DateTime? DtFromRequest { get; set; }
	}
}
