namespace ZenviRo.Droid.Library.Reporting.Reports.PhotoReporting
{
	public partial class PhotoReportImageItem
	{
	}
}
