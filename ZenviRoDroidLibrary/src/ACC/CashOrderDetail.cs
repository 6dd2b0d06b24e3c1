using ZenviRo.Droid.Library.ORM;

namespace ACC
{
	public partial class CashOrderDetail : DbObject<CashOrderDetail>
	{
	}
}
