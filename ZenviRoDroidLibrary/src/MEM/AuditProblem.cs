using ZenviRo.Droid.Library.ORM;

namespace MEM
{
	public partial class AuditProblem : DbObject<AuditProblem>
	{
	}
}
