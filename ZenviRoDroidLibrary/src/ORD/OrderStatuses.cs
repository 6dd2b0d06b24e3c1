namespace ORD
{
	/// <summary>
	/// Status of an order and of its lines (ID_ORDER_STATUS, ID_ORDER_DETAIL_STATUS).
	/// </summary>
	public enum OrderStatuses
	{
		Valid = 1,
		Planned = 2,
		Deleted = 5
	}
}
