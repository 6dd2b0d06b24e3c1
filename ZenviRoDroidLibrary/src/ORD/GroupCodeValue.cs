using ZenviRo.Droid.Library.ORM;

namespace ORD
{
	public partial class GroupCodeValue : DbObject<GroupCodeValue>
	{
	}
}
