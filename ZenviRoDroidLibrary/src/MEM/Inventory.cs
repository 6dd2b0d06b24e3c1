using ZenviRo.Droid.Library.ORM;

namespace MEM
{
	public partial class Inventory : DbObject<Inventory>
	{
	}
}
