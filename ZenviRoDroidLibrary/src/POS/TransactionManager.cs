namespace POS
{
	public partial class TransactionManager
	{
	}
}
