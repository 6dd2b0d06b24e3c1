namespace VDO
{
	public static partial class TransactionStatus
	{
	}
}
