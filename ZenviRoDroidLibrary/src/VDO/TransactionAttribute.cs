using ZenviRo.Droid.Library.ORM;

namespace VDO
{
	public partial class TransactionAttribute : DbObject<TransactionAttribute>
	{
	}
}
