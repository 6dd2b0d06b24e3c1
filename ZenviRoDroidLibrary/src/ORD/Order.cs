using ZenviRo.Droid.Library.ORM;

namespace ORD
{
	public partial class Order : DbObject<Order>
	{
	}
}
