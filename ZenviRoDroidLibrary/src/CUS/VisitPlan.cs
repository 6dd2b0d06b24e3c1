using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	public partial class VisitPlan : DbObject<VisitPlan>
	{
	}
}
