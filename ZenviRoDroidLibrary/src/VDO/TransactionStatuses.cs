namespace VDO
{
	public enum TransactionStatuses
	{
	}
}
