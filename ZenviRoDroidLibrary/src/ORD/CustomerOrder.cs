using ZenviRo.Droid.Library.ORM;

namespace ORD
{
	public partial class CustomerOrder : DbObject<CustomerOrder>
	{
	}
}
