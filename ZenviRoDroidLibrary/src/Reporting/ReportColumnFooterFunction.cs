namespace ZenviRo.Droid.Reporting
{
	public enum ReportColumnFooterFunction
	{
	}
}
