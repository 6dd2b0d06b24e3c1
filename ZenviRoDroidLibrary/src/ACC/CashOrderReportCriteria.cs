namespace ACC
{
	public partial class CashOrderReportCriteria
	{
	}
}
