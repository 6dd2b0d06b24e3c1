namespace ZenviRo.Droid.Reporting
{
	public partial class ReportColumnAttribute
	{
	}
}
