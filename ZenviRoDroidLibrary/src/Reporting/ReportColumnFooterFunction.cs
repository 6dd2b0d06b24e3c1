namespace ZenviRo.Droid.Reporting
{
	/// <summary>
	/// The figure the footer row shows under a numeric column.
	/// </summary>
	public enum ReportColumnFooterFunction
	{
		None,
		Sum,
		Average
	}
}
