using ZenviRo.Droid.Library.ORM;

namespace MEM
{
	public partial class AuditDetail : DbObject<AuditDetail>
	{
	}
}
