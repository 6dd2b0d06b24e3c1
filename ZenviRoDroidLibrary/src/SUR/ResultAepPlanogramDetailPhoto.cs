using ZenviRo.Droid.Library.ORM;

namespace SUR
{
	public partial class ResultAepPlanogramDetailPhoto : DbObject<ResultAepPlanogramDetailPhoto>
	{
	}
}
