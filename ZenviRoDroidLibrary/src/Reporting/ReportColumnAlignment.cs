namespace ZenviRo.Droid.Reporting
{
	public enum ReportColumnAlignment
	{
	}
}
