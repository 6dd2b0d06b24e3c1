using ZenviRo.Droid.Library.ORM;

namespace VDO
{
	public partial class Attribute : DbObject<Attribute>
	{
	}
}
