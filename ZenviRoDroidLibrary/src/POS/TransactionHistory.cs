using ZenviRo.Droid.Library.ORM;

namespace POS
{
	public partial class TransactionHistory : DbObject<TransactionHistory>
	{
	}
}
