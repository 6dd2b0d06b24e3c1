namespace ZenviRo.Droid.Reporting.Reports
{
	/// <summary>
	/// The daily sales report of a route, in one unit (cases, litres or the currency), with or
	/// without tax.
	/// </summary>
	public partial class DsrReportCriteria
	{
		public long? IdRoute { get; set; }

		public long? IdUnit { get; set; }

		public bool FlIncludeTax { get; set; }

		/// <summary>
		/// The two-letter language of the texts the back end answers, such as "en".
		/// </summary>
		public string DsCulture { get; set; }
	}
}
