using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	public partial class ResultAepPlanogramDetail : DbObject<ResultAepPlanogramDetail>
	{
	}
}
