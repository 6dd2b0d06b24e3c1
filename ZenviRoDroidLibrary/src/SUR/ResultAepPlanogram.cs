using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	public partial class ResultAepPlanogram : DbObject<ResultAepPlanogram>
	{
	}
}
