using ZenviRo.Droid.Library.ORM;

namespace MEM
{
	public partial class CustomerInventory : DbObject<CustomerInventory>
	{
	}
}
