namespace ZenviRo.Droid.Reporting
{
	public partial class ReportItem<T1,T2>
	{
	}
}
