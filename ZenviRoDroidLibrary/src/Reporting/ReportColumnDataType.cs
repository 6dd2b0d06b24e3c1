namespace ZenviRo.Droid.Reporting
{
	/// <summary>
	/// What a report column holds; only numeric columns can have a footer (sum or average).
	/// </summary>
	public enum ReportColumnDataType
	{
		Text,
		Numeric
	}
}
