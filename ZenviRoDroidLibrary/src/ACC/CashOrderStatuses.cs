namespace ACC
{
	public enum CashOrderStatuses
	{
	}
}
