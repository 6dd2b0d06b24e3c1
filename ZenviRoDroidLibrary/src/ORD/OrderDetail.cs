using ZenviRo.Droid.Library.ORM;

namespace ORD
{
	public partial class OrderDetail : DbObject<OrderDetail>
	{
	}
}
