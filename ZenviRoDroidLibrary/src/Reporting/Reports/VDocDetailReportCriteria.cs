namespace ZenviRo.Droid.Reporting.Reports
{
	/// <summary>
	/// The products of one virtual document, in the unit and tax basis of the document's row.
	/// </summary>
	public partial class VDocDetailReportCriteria
	{
		public long? IdTransaction { get; set; }

		public long? IdUnit { get; set; }

		public bool FlIncludeTax { get; set; }
	}
}
