using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	public partial class AepPlanogram : DbObject<AepPlanogram>
	{
	}
}
