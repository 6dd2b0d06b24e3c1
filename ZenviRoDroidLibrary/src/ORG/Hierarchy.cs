using ZenviRo.Droid.Library.ORM;

namespace ORG
{
	public partial class Hierarchy : DbObject<Hierarchy>
	{
	}
}
