using ZenviRo.Droid.Library.ORM;

namespace VDO
{
	public partial class Transaction : DbObject<Transaction>
	{
	}
}
