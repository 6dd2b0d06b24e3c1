using ZenviRo.Droid.Library.ORM;

namespace POS
{
	public partial class Transaction : DbObject<Transaction>
	{
	}
}
