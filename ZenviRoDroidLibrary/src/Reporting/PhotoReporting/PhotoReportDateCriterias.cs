namespace ZenviRo.Droid.Library.Reporting.Reports.PhotoReporting
{
	/// <summary>
	/// Which visits of the customer the photo report covers.
	/// </summary>
	public enum PhotoReportDateCriterias
	{
		All,
		LastVisit,
		FromLast7Days,
		FromLastMonth
	}
}
