using ZenviRo.Droid.Library.ORM;

namespace ORD
{
	public partial class CopiedOrderDetail : DbObject<CopiedOrderDetail>
	{
	}
}
