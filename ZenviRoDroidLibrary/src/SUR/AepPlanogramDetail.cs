using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	public partial class AepPlanogramDetail : DbObject<AepPlanogramDetail>
	{
	}
}
