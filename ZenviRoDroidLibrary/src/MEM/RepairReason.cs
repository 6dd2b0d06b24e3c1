using ZenviRo.Droid.Library.ORM;

namespace MEM
{
	public partial class RepairReason : DbObject<RepairReason>
	{
	}
}
