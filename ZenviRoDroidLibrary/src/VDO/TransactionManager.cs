namespace VDO
{
	public partial class TransactionManager
	{
	}
}
