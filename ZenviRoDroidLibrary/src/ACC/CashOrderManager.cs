namespace ACC
{
	public partial class CashOrderManager
	{
	}
}
