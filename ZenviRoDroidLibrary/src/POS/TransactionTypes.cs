namespace POS
{
	public enum TransactionTypes
	{
	}
}
