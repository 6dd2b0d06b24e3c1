using ZenviRo.Droid.Library.ORM;

namespace MEM
{
	public partial class OrderHeader : DbObject<OrderHeader>
	{
	}
}
