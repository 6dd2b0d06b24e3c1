namespace ZenviRo.Droid.Library.Reporting.Reports.PhotoReporting
{
	public enum PhotoReportDateCriterias
	{
	}
}
