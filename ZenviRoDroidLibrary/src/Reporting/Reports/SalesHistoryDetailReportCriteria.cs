namespace ZenviRo.Droid.Reporting.Reports
{
	/// <summary>
	/// The lines of one order (and of its invoice), computed on the same basis as the order's row.
	/// </summary>
	public partial class SalesHistoryDetailReportCriteria
	{
		public long? IdOrder { get; set; }

		public long? IdInvoice { get; set; }

		public bool FlIncludeTax { get; set; }

		public long? IdUnit { get; set; }

		public long? IdPromotion { get; set; }

		public string DsCulture { get; set; }
	}
}
