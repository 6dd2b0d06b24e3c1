namespace ACC
{
	public partial class CashOrderReportItem
	{
	}
}
