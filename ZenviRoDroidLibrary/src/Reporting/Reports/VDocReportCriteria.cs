using System;

namespace ZenviRo.Droid.Reporting.Reports
{
	/// <summary>
	/// The virtual documents of the rep (agent and dealer) in a date range, by type and status, with
	/// amounts in one unit, with or without tax.
	/// </summary>
	public partial class VDocReportCriteria
	{
		public long? IdDealer { get; set; }

		public long? IdAgent { get; set; }

		public long? IdDocumentType { get; set; }

		public long? IdStatus { get; set; }

		public long? IdUnit { get; set; }

		public bool FlIncludeTax { get; set; }

		public DateTime? DtFrom { get; set; }

		public DateTime? DtTo { get; set; }
	}
}
