using System.Collections.Generic;

namespace ZenviRo.Droid.Reporting.Reports
{
	/// <summary>
	/// The equipment transactions of the customers of the rep's calendar.
	/// </summary>
	public partial class PosTransactionReportCriteria
	{
		public List<long> IdCustomers { get; set; }

		public string DsCulture { get; set; }
	}
}
