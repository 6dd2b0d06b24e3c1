namespace ACC
{
	/// <summary>
	/// Who collects the money of a cash order.
	/// </summary>
	public enum CashOrderOwners
	{
		Agent = 1,
		Delivery = 2
	}
}
