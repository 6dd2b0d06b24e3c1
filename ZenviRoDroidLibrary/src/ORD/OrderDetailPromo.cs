using ZenviRo.Droid.Library.ORM;

namespace ORD
{
	public partial class OrderDetailPromo : DbObject<OrderDetailPromo>
	{
	}
}
