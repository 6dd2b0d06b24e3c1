namespace ACC
{
	/// <summary>
	/// Statuses of a cash order (CashOrder.CashOrderStatus).
	/// </summary>
	public enum CashOrderStatuses
	{
		Draft = 1
	}
}
