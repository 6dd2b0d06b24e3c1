using ZenviRo.Droid.Library.ORM;

namespace VDO
{
	public partial class TransactionProduct : DbObject<TransactionProduct>
	{
	}
}
