using ZenviRo.Droid.Library.ORM;

namespace PRD
{
	public partial class Unit : DbObject<Unit>
	{
	}
}
