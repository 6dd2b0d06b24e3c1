namespace ZenviRo.Droid.Reporting.Reports
{
	/// <summary>
	/// The cash orders of the signed-in rep; the report takes no filter.
	/// </summary>
	public partial class CashOrderReportCriteria
	{
	}
}
