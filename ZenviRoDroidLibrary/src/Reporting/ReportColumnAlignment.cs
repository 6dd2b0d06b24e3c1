namespace ZenviRo.Droid.Reporting
{
	/// <summary>
	/// How the text of a report column sits in its cell; Justify is shown centred.
	/// </summary>
	public enum ReportColumnAlignment
	{
		Left,
		Right,
		Center,
		Justify
	}
}
