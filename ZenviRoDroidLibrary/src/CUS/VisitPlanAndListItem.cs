using ZenviRo.Droid.Library.ORM;

namespace CUS
{
	public partial class VisitPlanAndListItem : DbObject<VisitPlanAndListItem>
	{
	}
}
