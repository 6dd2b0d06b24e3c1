namespace VDO
{
	/// <summary>
	/// Ids of the statuses of visit documents (VDO_TRANSACTION_STATUS).
	/// </summary>
	public enum TransactionStatuses
	{
		Created = 1
	}
}
