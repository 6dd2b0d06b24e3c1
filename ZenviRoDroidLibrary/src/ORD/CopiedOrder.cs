using ZenviRo.Droid.Library.ORM;

namespace ORD
{
	public partial class CopiedOrder : DbObject<CopiedOrder>
	{
	}
}
