using ZenviRo.Droid.Library.ORM;

namespace ACC
{
	public partial class CashOrder : DbObject<CashOrder>
	{
	}
}
