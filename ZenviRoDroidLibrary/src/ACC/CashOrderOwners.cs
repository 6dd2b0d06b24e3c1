namespace ACC
{
	public enum CashOrderOwners
	{
	}
}
