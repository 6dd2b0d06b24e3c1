namespace ZenviRo.Droid.Reporting
{
	public partial class ReportColumn<T>
	{
	}
}
