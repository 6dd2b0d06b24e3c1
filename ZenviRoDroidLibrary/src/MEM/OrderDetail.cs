using ZenviRo.Droid.Library.ORM;

namespace MEM
{
	public partial class OrderDetail : DbObject<OrderDetail>
	{
	}
}
