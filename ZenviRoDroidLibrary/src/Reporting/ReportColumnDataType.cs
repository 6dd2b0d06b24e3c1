namespace ZenviRo.Droid.Reporting
{
	public enum ReportColumnDataType
	{
	}
}
