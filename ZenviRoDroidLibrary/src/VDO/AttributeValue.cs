using ZenviRo.Droid.Library.ORM;

namespace VDO
{
	public partial class AttributeValue : DbObject<AttributeValue>
	{
	}
}
